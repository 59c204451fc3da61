namespace quaberia
{

	/// <summary>
	/// Adds a label node to the StackGroupElement behaviour.
	/// </summary>
	public class StackElement : StackGroupElement
	{
		private string label;
		private string labelStyle;
		private TextNode labelNode;

		public StackElement(IMathMLNode owner) : base(owner)
		{
		}

		public override void createNodes(StyleContext builder)
		{
			// The label node must exist, with the label text, before the base builds
			// nodes. It is built afterwards through the base's node builder, so its nodes come
			// after the parent's.
			labelNode = new TextNode(this);
			labelNode.Sw(Rw());
			labelNode.cD(label);
			base.createNodes(builder);
			labelNode.createNodes(Tw());
		}

		public virtual string getLabel()
		{
			return label;
		}
		public virtual void setLabel(string value)
		{
			label = value;
		}
		public virtual string getLabelStyle()
		{
			return labelStyle;
		}
		public virtual void setLabelStyle(string value)
		{
			labelStyle = value;
		}
		public virtual TextNode getLabelNode()
		{
			return labelNode;
		}

		private string align;
		private string stackAlign;
		private string charAlign;
		private string charSpacing;
		private string rowSpacing;

		public virtual string ox()
		{
			return align;
		}
		public virtual void px(string value)
		{
			align = value;
		}
		public virtual string qx()
		{
			return stackAlign;
		}
		public virtual void rx(string value)
		{
			stackAlign = value;
		}
		public virtual string sx()
		{
			return charAlign;
		}
		public virtual void tx(string value)
		{
			charAlign = value;
		}
		public virtual string ux()
		{
			return charSpacing;
		}
		public virtual void vx(string value)
		{
			charSpacing = value;
		}
		public virtual string wx()
		{
			return rowSpacing;
		}
		public virtual void xx(string value)
		{
			rowSpacing = value;
		}
	}

}
