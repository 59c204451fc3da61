namespace quaberia
{
	public class XH : XI
	{
		public XH(QJ settings) : base(settings)
		{
		}

		/// <summary>
		/// Emits a fixed node marking function composition, with no operands of its own.
		/// </summary>
		public override void qE()
		{
			GJ node = new GJ(zD());
			node.yF("fns1");
			node.aG("compose");
			wE(node);
		}
	}

}
