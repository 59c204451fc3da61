namespace quaberia
{
	public class TC : LC
	{
		public override string qD(TJ context)
		{
			LC p1 = null;
			if (us().Eba() > 0)
			{
				p1 = (LC)us().get(0);
			}
			AQ buf = new AQ("");
			buf.append(WJ.rL(context) + "<mrow" + WJ.sL(">", context));
			buf.append(WJ.rL(context.pK(1)) + "<mi>image</mi" + WJ.sL(">", context));
			buf.append(WJ.rL(context.pK(1)) + "<mo>(</mo" + WJ.sL(">", context));
			if (p1 != null)
			{
				buf.append(p1.qD(context.qK(1,false)));
			}
			buf.append(WJ.rL(context.pK(1)) + "<mo>)</mo" + WJ.sL(">", context));
			buf.append(WJ.rL(context) + "</mrow" + WJ.sL(">", context));
			return buf.ex();
		}
	}
}
