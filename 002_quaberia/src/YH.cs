namespace quaberia
{
	public class YH : XI
	{
		public YH(QJ document) : base(document)
		{
		}

		public override void qE()
		{
			GJ attr = new GJ(zD());
			attr.yF("fns1");
			attr.aG("identity");
			wE(attr);
		}
	}
}
