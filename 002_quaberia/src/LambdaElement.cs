namespace quaberia
{
	/// <summary>
	/// The content-MathML lambda element: an application of fns1 lambda to
	/// the bound variables and the body, in order.
	/// </summary>
	public class LambdaElement : ContentElement
	{
		public LambdaElement(QJ settings) : base(settings)
		{
		}

		public override void qE()
		{
			OpenMathApplication application = new OpenMathApplication(zD());
			OpenMathSymbol symbol = new OpenMathSymbol(zD());
			symbol.yF("fns1");
			symbol.aG("lambda");
			application.yG(symbol);
			for (int i = 0; i < us().Eba(); i++)
			{
				ContentElement child = (ContentElement)us().@get(i);
				application.sv(child.uv());
			}
			application.zG();
			wE(application);
		}
	}
}
