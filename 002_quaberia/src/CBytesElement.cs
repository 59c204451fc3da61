namespace quaberia
{
	public class CBytesElement : ContentElement
	{
		public CBytesElement(QJ sX) : base(sX)
		{
		}

		public override void qE()
		{
			// gj is attached and configured before aj.zG runs, and aj is registered only after
			// that.
			OpenMathApplication aj = new OpenMathApplication(this.zD());

			OpenMathSymbol gj = new OpenMathSymbol(this.zD());
			aj.yG(gj);
			gj.yF("no");
			gj.aG("cbytes");
			aj.zG();

			this.wE(aj);
		}
	}

}
