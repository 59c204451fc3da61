namespace quaberia
{
	/// <summary>
	/// The content-MathML lambda element: an application of fns1 lambda to
	/// the bound variables and the body, in order.
	/// </summary>
	public class AI : UH
	{
		public AI(QJ settings) : base(settings)
		{
		}

		public override void qE()
		{
			AJ application = new AJ(zD());
			GJ symbol = new GJ(zD());
			symbol.yF("fns1");
			symbol.aG("lambda");
			application.yG(symbol);
			for (int i = 0; i < us().Eba(); i++)
			{
				UH child = (UH)us().@get(i);
				application.sv(child.uv());
			}
			application.zG();
			wE(application);
		}
	}
}
