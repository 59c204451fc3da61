namespace quaberia
{
	/// <summary>
	/// The XML node that XmlTreeReader builds from System.Xml and that A, ContentMathConverter, OmmlConverter and VJ
	/// read and edit. An element has a name, attributes and children; a text node has a text and
	/// no name. Attributes that are not set read as "".
	/// </summary>
	public class XmlTreeNode
	{
		/// <summary>
		/// Parse flags shared by all nodes; the readers clear both before a document is read.
		/// </summary>
		public static bool paa;

		public static bool qaa;

		private string name;

		private string text;

		private XmlTreeNode parent;

		private XP children = new JavaArrayList();

		private XP attributeNames = new JavaArrayList();

		private XP attributeValues = new JavaArrayList();

		public XmlTreeNode()
		{
		}

		/// <summary>
		/// The element name as written (with any prefix), or null for a text node.
		/// </summary>
		public virtual string localName()
		{
			return name;
		}

		public virtual void SetName(string value)
		{
			name = value;
		}

		/// <summary>
		/// The text of a text node; for an element, the texts of its descendants in order.
		/// </summary>
		public virtual string GetText()
		{
			if (text != null)
			{
				return text;
			}
			string result = "";
			for (int i = 0; i < children.size(); i++)
			{
				result += ((XmlTreeNode)children.@get(i)).GetText();
			}
			return result;
		}

		public virtual void SetText(string value)
		{
			text = value;
		}

		public virtual XmlTreeNode GetParent()
		{
			return parent;
		}

		public virtual void SetParent(XmlTreeNode value)
		{
			parent = value;
		}

		public virtual XmlTreeNode[] GetChildren()
		{
			return children.toArray(new XmlTreeNode[0]);
		}

		/// <summary>
		/// The position of this node among its parent's children, or -1 without a parent.
		/// </summary>
		public virtual int GetIndex()
		{
			if (parent == null)
			{
				return -1;
			}
			for (int i = 0; i < parent.children.size(); i++)
			{
				if (ReferenceEquals(parent.children.@get(i), this))
				{
					return i;
				}
			}
			return -1;
		}

		public virtual void appendChild(XmlTreeNode child)
		{
			child.SetParent(this);
			children.@add(child);
		}

		/// <summary>
		/// Inserts the new node right after the reference child; at the end when the reference is
		/// not a child.
		/// </summary>
		public virtual void insertChildAfter(XmlTreeNode reference, XmlTreeNode child)
		{
			child.SetParent(this);
			int index = reference.GetParent() == this ? reference.GetIndex() : -1;
			if (index < 0)
			{
				children.@add(child);
			}
			else
			{
				children.@add(index + 1, child);
			}
		}

		public virtual void deleteChild(int index)
		{
			if (index < 0 || index >= children.size())
			{
				return;
			}
			((XmlTreeNode)children.@get(index)).SetParent(null);
			children.@remove(index);
		}

		/// <summary>
		/// The value of the attribute, or "" when it is not set.
		/// </summary>
		public virtual string JX(string attribute)
		{
			for (int i = 0; i < attributeNames.size(); i++)
			{
				if (attribute.Equals(attributeNames.@get(i)))
				{
					return (string)attributeValues.@get(i);
				}
			}
			return "";
		}

		public virtual void SetAttribute(string attribute, string value)
		{
			for (int i = 0; i < attributeNames.size(); i++)
			{
				if (attribute.Equals(attributeNames.@get(i)))
				{
					attributeValues.@remove(i);
					attributeValues.@add(i, value);
					return;
				}
			}
			attributeNames.@add(attribute);
			attributeValues.@add(value);
		}

		public virtual void RemoveAttribute(string attribute)
		{
			for (int i = 0; i < attributeNames.size(); i++)
			{
				if (attribute.Equals(attributeNames.@get(i)))
				{
					attributeNames.@remove(i);
					attributeValues.@remove(i);
					return;
				}
			}
		}

		/// <summary>
		/// The names of the attributes set, in the order they were set.
		/// </summary>
		public virtual string[] GetAttributeNames()
		{
			return attributeNames.toArray(new string[0]);
		}

		/// <summary>
		/// A deep copy without a parent.
		/// </summary>
		public virtual XmlTreeNode copy()
		{
			XmlTreeNode result = new XmlTreeNode();
			result.name = name;
			result.text = text;
			for (int i = 0; i < attributeNames.size(); i++)
			{
				result.SetAttribute((string)attributeNames.@get(i), (string)attributeValues.@get(i));
			}
			for (int i = 0; i < children.size(); i++)
			{
				result.appendChild(((XmlTreeNode)children.@get(i)).copy());
			}
			return result;
		}
	}
}
