using System;

namespace quaberia
{
	/// <summary>
	/// The base of every MathML element of the internal tree (A builds it,
	/// BoxFactory turns it into layout boxes, B writes it back). An element keeps its parent, its
	/// children (null until the first one is added), its attributes by name, its id, xref and
	/// href, the inherited style values (YA, shared with the parent), its border/padding style
	/// (C) and its own font context (StyleContext). ApplyContext fills the font context from the parent's one and
	/// from the element's own attributes, then does the same for every child.
	/// </summary>
	public class MathMLElement : IMathMLNode
	{
		private IMathMLNode parent;

		private XP children;

		private XP attributeNames = new JavaArrayList();

		private XP attributeValues = new JavaArrayList();

		private string id;

		private string xref;

		private string href;

		private YA style;

		private StyleContext context = new StyleContext();

		private BoxStyle boxStyle = new BoxStyle();

		/// <summary>
		/// Scriptlevel offset given by the parent (msup, mfrac ...) or by mstyle.
		/// </summary>
		private int levelShift;

		/// <summary>
		/// Displaystyle set on this element (mstyle), applied in ApplyContext.
		/// </summary>
		private bool displaySet;

		private bool display;

		/// <summary>
		/// Scriptlevel of the context this element inherited, so ApplyContext can tell how far the size
		/// must change.
		/// </summary>
		private int inheritedLevel;

		private bool inherited;

		/// <summary>
		/// Whether the scriptlevel and the attributes have been applied to the context inherited
		/// last, so a second ApplyContext does not apply them twice.
		/// </summary>
		private bool applied;

		/// <summary>
		/// Set by the elements whose children have fixed roles (base, script, numerator ...).
		/// </summary>
		private bool positionalChildren;

		/// <summary>
		/// Set on the operators that mfenced generates; such nodes are not written back as MathML.
		/// </summary>
		private bool generated;

		public MathMLElement(IMathMLNode parent)
		{
			this.parent = parent;
			// The style values are inherited by sharing the parent's object; only math and mstyle
			// set a copy of their own through Sw.
			if (parent is MathMLElement)
			{
				style = ((MathMLElement)parent).Rw();
			}
		}

		public virtual XP us()
		{
			return children;
		}

		public virtual void SetChildren(XP list)
		{
			children = list;
		}

		/// <summary>
		/// Appends a child and makes this element its parent.
		/// </summary>
		public virtual void AddChild(IMathMLNode child)
		{
			if (us() == null)
			{
				SetChildren(new JavaArrayList());
			}
			child.SetParent(this);
			us().@add(child);
		}

		/// <summary>
		/// Inserts a child at the index and makes this element its parent.
		/// </summary>
		public virtual void InsertChild(IMathMLNode child, int index)
		{
			if (us() == null)
			{
				SetChildren(new JavaArrayList());
			}
			child.SetParent(this);
			us().@add(index, child);
		}

		/// <summary>
		/// The parent element, or null for the root.
		/// </summary>
		public virtual MathMLElement GetParent()
		{
			return parent as MathMLElement;
		}

		public virtual void SetParent(IMathMLNode newParent)
		{
			parent = newParent;
		}

		/// <summary>
		/// Gives this element a new parent (used when a node is wrapped or split off).
		/// </summary>
		public virtual void Jv(MathMLElement newParent)
		{
			SetParent(newParent);
		}

		public virtual string GetAttribute(string name)
		{
			for (int i = 0; i < attributeNames.size(); i++)
			{
				if (name.Equals(attributeNames.@get(i)))
				{
					return (string)attributeValues.@get(i);
				}
			}
			return null;
		}

		/// <summary>
		/// Sets an attribute; a null value removes it.
		/// </summary>
		public virtual void SetAttribute(string name, string value)
		{
			if (value == null)
			{
				RemoveAttribute(name);
				return;
			}
			for (int i = 0; i < attributeNames.size(); i++)
			{
				if (name.Equals(attributeNames.@get(i)))
				{
					attributeValues.@remove(i);
					attributeValues.@add(i, value);
					return;
				}
			}
			attributeNames.@add(name);
			attributeValues.@add(value);
		}

		public virtual void RemoveAttribute(string name)
		{
			for (int i = 0; i < attributeNames.size(); i++)
			{
				if (name.Equals(attributeNames.@get(i)))
				{
					attributeNames.@remove(i);
					attributeValues.@remove(i);
					return;
				}
			}
		}

		public virtual string GetId()
		{
			return id;
		}

		public virtual void SetId(string value)
		{
			id = value;
		}

		public virtual string GetXref()
		{
			return xref;
		}

		public virtual void SetXref(string value)
		{
			xref = value;
		}

		public virtual string GetHref()
		{
			return href;
		}

		public virtual void SetHref(string value)
		{
			href = value;
		}

		public virtual YA Rw()
		{
			return style;
		}

		public virtual void Sw(YA value)
		{
			style = value;
		}

		public virtual StyleContext Tw()
		{
			return context;
		}

		public virtual void Uw(StyleContext value)
		{
			context = value;
		}

		public virtual BoxStyle Vw()
		{
			return boxStyle;
		}

		public virtual void Ww(BoxStyle value)
		{
			boxStyle = value;
		}

		public virtual void SetPositionalChildren(bool value)
		{
			positionalChildren = value;
		}

		/// <summary>
		/// Raises (or lowers) the scriptlevel of this element by the given number of levels.
		/// </summary>
		public virtual void SetScriptLevelShift(int levels)
		{
			levelShift = levels;
		}

		/// <summary>
		/// Sets displaystyle for this element and its descendants.
		/// </summary>
		public virtual void SetDisplayStyle(bool value)
		{
			displaySet = true;
			display = value;
		}

		/// <summary>
		/// Whether this element is an accent; an embellished element answers for its core.
		/// </summary>
		public virtual bool IsAccent()
		{
			return false;
		}

		/// <summary>
		/// Whether the limits of this element move to script positions out of display style.
		/// </summary>
		public virtual bool HasMovableLimits()
		{
			return false;
		}

		/// <summary>
		/// Whether this node was generated and not read from the source.
		/// </summary>
		public virtual bool IsGenerated()
		{
			return generated;
		}

		public virtual void SetGenerated(bool value)
		{
			generated = value;
		}

		/// <summary>
		/// Adds a row to an element that holds rows (msgroup and mstack wrap other content in an
		/// msrow first).
		/// </summary>
		public virtual void createTable(IMathMLNode target)
		{
			AddChild(target);
		}

		/// <summary>
		/// Builds the element for the context of the builder: the element's font context and that
		/// of its children, as ApplyContext does.
		/// </summary>
		public virtual void createNodes(StyleContext builder)
		{
			ApplyContext(builder);
		}

		/// <summary>
		/// Takes the font context of the parent: style name, size, colour, direction,
		/// displaystyle and scriptlevel. The background colour and the guide switches are the
		/// element's own.
		/// </summary>
		private void Inherit(StyleContext from)
		{
			inherited = true;
			context.uI(from.tI());
			context.sI(from.rI());
			context.tJ(from.Lt());
			context.sA(from.rA());
			context.Vz(from.oI());
			context.Tz(from.Sz());
			inheritedLevel = from.Sz();
			applied = false;
		}

		/// <summary>
		/// Works out the font context of this element: from the parent context (dZ for the root),
		/// the scriptlevel change and the attributes mathvariant, fontweight, fontstyle, mathsize,
		/// mathcolor, mathbackground and dir; then hands it on to every child.
		/// </summary>
		public virtual void ApplyContext(StyleContext dZ)
		{
			if (!inherited && dZ != null)
			{
				Inherit(dZ);
			}
			if (!applied)
			{
				applied = true;
				ApplyOwn();
			}
			XP list = us();
			if (list != null)
			{
				for (int i = 0; i < list.size(); i++)
				{
					MathMLElement child = (MathMLElement)list.@get(i);
					child.Inherit(context);
					child.ApplyContext(context);
				}
			}
		}

		private void ApplyOwn()
		{
			if (displaySet)
			{
				context.Vz(display);
			}
			int level = context.Sz() + levelShift;
			if (level != inheritedLevel)
			{
				context.sI(ScaledSize(context.rI(), level - inheritedLevel));
			}
			context.Tz(level);

			string variant = GetAttribute("mathvariant");
			if (variant != null)
			{
				context.uI(variant);
			}
			string weight = GetAttribute("fontweight");
			if (weight != null)
			{
				context.oJ("bold".Equals(weight));
			}
			string fontStyle = GetAttribute("fontstyle");
			if (fontStyle != null)
			{
				context.pJ("italic".Equals(fontStyle));
			}
			string size = GetAttribute("mathsize");
			if (size != null)
			{
				double value = M.dv(size, context.rI());
				if (value > 0)
				{
					context.sI(value);
				}
			}
			string color = GetAttribute("mathcolor");
			if (color != null)
			{
				context.tJ(color);
			}
			string background = GetAttribute("mathbackground");
			if (background != null)
			{
				context.xJ(background);
			}
			string dir = GetAttribute("dir");
			if (dir != null)
			{
				context.sA(dir);
			}
		}

		/// <summary>
		/// The size after a scriptlevel change: each level multiplies by scriptsizemultiplier,
		/// and going smaller stops at scriptminsize (never below the size already reached).
		/// </summary>
		private double ScaledSize(double size, int change)
		{
			double multiplier = 0.71;
			string minText = null;
			if (style != null)
			{
				if (style.yz() > 0)
				{
					multiplier = style.yz();
				}
				minText = style.Wz();
			}
			double scaled = size * Math.Pow(multiplier, change);
			if (change > 0 && minText != null)
			{
				double min = M.dv(minText, size);
				if (scaled < min)
				{
					scaled = Math.Min(min, size);
				}
			}
			return scaled;
		}

		/// <summary>
		/// The text of an element that holds a single text node, looking through rows with a
		/// single child; null otherwise.
		/// </summary>
		private static string SingleText(MathMLElement node)
		{
			while (node != null)
			{
				if (node is TextNode)
				{
					return ((TextNode)node).kq();
				}
				XP list = node.us();
				if (list == null || list.size() != 1)
				{
					return null;
				}
				node = (MathMLElement)list.@get(0);
			}
			return null;
		}

		/// <summary>
		/// The operator an element is made of, looking through rows with a single child; null
		/// when it is not an operator.
		/// </summary>
		private static OperatorElement CoreOperator(MathMLElement node)
		{
			while (node != null)
			{
				if (node is OperatorElement)
				{
					return (OperatorElement)node;
				}
				if (!(node is RowElement) && !(node is LineElement))
				{
					return null;
				}
				XP list = node.us();
				if (list == null || list.size() != 1)
				{
					return null;
				}
				node = (MathMLElement)list.@get(0);
			}
			return null;
		}

		/// <summary>
		/// Whether the element is a large operator (sum, integral ...), whatever the style.
		/// </summary>
		public static bool IsLargeOperator(MathMLElement node)
		{
			OperatorElement op = CoreOperator(node);
			if (op == null)
			{
				return false;
			}
			if (op.By() != null)
			{
				return FN.SR(op.By(), false);
			}
			OperatorEntry entry = op.Jy();
			return entry != null && entry.qH();
		}

		/// <summary>
		/// Whether the element is a large operator set in text (not display) style, where its
		/// limits go to the script positions.
		/// </summary>
		public static bool IsTextStyleLargeOperator(MathMLElement node)
		{
			return IsLargeOperator(node) && !node.Tw().oI();
		}

		/// <summary>
		/// Whether the element holds exactly the one character with this code.
		/// </summary>
		public static bool HoldsChar(MathMLElement node, int code)
		{
			string text = SingleText(node);
			return text != null && text.Length == 1 && text[0] == code;
		}

		/// <summary>
		/// Whether the element holds exactly this text.
		/// </summary>
		public static bool HoldsText(MathMLElement node, string text)
		{
			string own = SingleText(node);
			return own != null && own.Equals(text);
		}
	}
}
