namespace quaberia
{
	/// <summary>
	/// The content-MathML cerror element: an error application whose first
	/// argument, the symbol naming the error, is shown as its text, followed by the other
	/// arguments (JE writes it as merror).
	/// </summary>
	public class QH : UH
	{
		public QH(QJ settings) : base(settings)
		{
		}

		public override void qE()
		{
			AJ application = new AJ(zD());
			GJ symbol = new GJ(zD());
			symbol.yF("no");
			symbol.aG("aritherror");
			application.yG(symbol);
			for (int i = 0; i < us().Eba(); i++)
			{
				UH child = (UH)us().@get(i);
				if (child is XI && child.xE())
				{
					CJ text = new CJ(zD());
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
