namespace quaberia
{
	/// <summary>
	/// The content-MathML lambda element: an application of fns1 lambda to
	/// the bound variables and the body, in order.
	/// </summary>
	public class LambdaElement : ContentElement
	{
		public LambdaElement(FormulaSettings settings) : base(settings)
		{
		}

		public override void Build()
		{
			OpenMathApplication application = new OpenMathApplication(zD());
			OpenMathSymbol symbol = new OpenMathSymbol(zD());
			symbol.SetCd("fns1");
			symbol.SetName("lambda");
			application.SetSymbol(symbol);
			for (int i = 0; i < us().size(); i++)
			{
				ContentElement child = (ContentElement)us().@get(i);
				application.AddChild(child.GetNode());
			}
			application.Build();
			SetNode(application);
		}
	}
}
