namespace quaberia
{

	/// <summary>
	/// Adds a label node to the RA behaviour.
	/// </summary>
	public class WA : RA
	{
		private string label;
		private string labelStyle;
		private FB labelNode;

		public WA(R owner) : base(owner)
		{
		}

		public override void createNodes(RJ builder)
		{
			// The label node must exist, with the default label text, before the base builds
			// nodes. It is built afterwards through the base's node builder, so its nodes come
			// after the parent's.
			labelNode = new FB(this);
			labelNode.setStyleInfo(getStyleInfo());
			labelNode.setText(getStyleInfo().getDefaultLabel());
			base.createNodes(builder);
			labelNode.createNodes(getNodeBuilder());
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
		public virtual FB getLabelNode()
		{
			return labelNode;
		}
	}

}
