namespace quaberia
{
	public class PH : UH
	{
		public PH(QJ sX) : base(sX)
		{
		}

		public override void qE()
		{
			// gj is attached and configured before aj.zG runs, and aj is registered only after
			// that.
			AJ aj = new AJ(this.zD());

			GJ gj = new GJ(this.zD());
			aj.yG(gj);
			gj.yF("no");
			gj.aG("cbytes");
			aj.zG();

			this.wE(aj);
		}
	}

}
