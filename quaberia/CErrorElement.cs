namespace quaberia
{
	/// <summary>
	/// The content-MathML cerror element: an error application whose first
	/// argument, the symbol naming the error, is shown as its text, followed by the other
	/// arguments (ArithErrorWriter writes it as merror).
	/// </summary>
	public class CErrorElement : ContentElement
	{
		public CErrorElement(FormulaSettings settings) : base(settings)
		{
		}

		public override void Build()
		{
			OpenMathApplication application = new OpenMathApplication(zD());
			OpenMathSymbol symbol = new OpenMathSymbol(zD());
			symbol.SetCd("no");
			symbol.SetName("aritherror");
			application.SetSymbol(symbol);
			for (int i = 0; i < us().size(); i++)
			{
				ContentElement child = (ContentElement)us().@get(i);
				if (child is CSymbolElement && child.HasLabels())
				{
					OpenMathVariable text = new OpenMathVariable(zD());
					text.kE(child.GetLabel(0));
					application.AddChild(text);
				}
				else
				{
					application.AddChild(child.GetNode());
				}
			}
			application.Build();
			SetNode(application);
		}
	}
}
