namespace quaberia
{
	public class IdentityElement : CSymbolElement
	{
		public IdentityElement(QJ document) : base(document)
		{
		}

		public override void qE()
		{
			OpenMathSymbol attr = new OpenMathSymbol(zD());
			attr.yF("fns1");
			attr.aG("identity");
			wE(attr);
		}
	}
}
