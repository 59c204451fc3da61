namespace quaberia
{
	public class WF : LC
	{
		public override string qD(TJ context)
		{
			AQ buf = new AQ("");
			if (us().Eba() == 1)
			{
				buf.append(WJ.rL(context) + "<mrow" + WJ.sL(">", context));
				buf.append(WJ.rL(context.pK(1)) + "<mi>trunc</mi" + WJ.sL(">", context));
				buf.append(WJ.rL(context.pK(1)) + "<mo>(</mo" + WJ.sL(">", context));
				LC y0 = (LC)us().get(0);
				buf.append(y0.qD(context.qK(1,false)));
				buf.append(WJ.rL(context.pK(1)) + "<mo>)</mo" + WJ.sL(">", context));
				buf.append(WJ.rL(context) + "</mrow" + WJ.sL(">", context));
			}
			return buf.ex();
		}
	}
}
