namespace quaberia
{
	/// <summary>
	/// The content-MathML cerror element: an error application whose first
	/// argument, the symbol naming the error, is shown as its text, followed by the other
	/// arguments (JE writes it as merror).
	/// </summary>
	public class CErrorElement : ContentElement
	{
		public CErrorElement(QJ settings) : base(settings)
		{
		}

		public override void qE()
		{
			OpenMathApplication application = new OpenMathApplication(zD());
			OpenMathSymbol symbol = new OpenMathSymbol(zD());
			symbol.yF("no");
			symbol.aG("aritherror");
			application.yG(symbol);
			for (int i = 0; i < us().Eba(); i++)
			{
				ContentElement child = (ContentElement)us().@get(i);
				if (child is CSymbolElement && child.xE())
				{
					OpenMathVariable text = new OpenMathVariable(zD());
					text.kE(child.yE(0));
					application.sv(text);
				}
				else
				{
					application.sv(child.uv());
				}
			}
			application.zG();
			wE(application);
		}
	}
}
