using System.Xml;
using Xml = System.Xml;

/// <summary>
/// ●出力tree
/// </summary>
namespace quaberia
{
	/// <summary>
	/// Output tree node. It pairs the OpenMathNode node built for this item with its child items and optional
	/// labels, and all items share one FormulaSettings settings object.
	/// </summary>
	public class ContentElement
	{

		private FormulaSettings settings;
		private OpenMathNode node;
		private XP labels = new JavaArrayList();

		private XP children = new JavaArrayList();

		public ContentElement(FormulaSettings sX)
		{
			settings = sX;
		}

		public virtual OpenMathNode uE()
		{
			return node;
		}

		/// <summary>
		/// Default build just attaches the children's nodes; subclasses override this to build
		/// their own structure.
		/// </summary>
		public virtual void Build()
		{
			AppendChildNodes();
		}

		/// <summary>
		/// Appends each child's node to this node in child order, so the node must be assigned with
		/// wE first.
		/// </summary>
		public virtual void AppendChildNodes()
		{
			for (int i = 0; i < children.size(); i++)
			{
				ContentElement child = (ContentElement) children.get(i);
				node.AddChild(child.GetNode());
			}
		}

		public virtual XP us()
		{
			return children;
		}

		public virtual void AddChild(ContentElement P5)
		{
			children.add(P5);
		}

		public virtual FormulaSettings zD()
		{
			return settings;
		}

		public virtual OpenMathNode GetNode()
		{
			return node;
		}

		public virtual void SetNode(OpenMathNode E1)
		{
			node = E1;
		}

		public virtual bool HasLabels()
		{
			return labels.size() > 0;
		}

		/// <summary>
		/// An index at or past the end gives "" instead of failing.
		/// </summary>
		public virtual string GetLabel(int tY)
		{
			if (labels.size() <= tY)
			{
				return "";
			}
			return (string) labels.get(tY);
		}

		public virtual void AddLabel(string G5)
		{
			labels.add(G5);
		}

	}
}
