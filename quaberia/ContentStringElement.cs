namespace quaberia
{
	/// <summary>
	/// Builds an OpenMathString node from yE(0) and hands it to wE.
	/// </summary>
	public class ContentStringElement : ContentElement
	{
		public ContentStringElement(FormulaSettings settings) : base(settings)
		{
		}
		public override void Build()
		{
			OpenMathString node = new OpenMathString(zD());
			node.eH(GetLabel(0));
			SetNode(node);
		}
	}
	
}
