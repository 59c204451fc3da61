namespace quaberia
{
	public class SB : LC
	{
		public override string qD(TJ context)
		{
			AQ buf = new AQ("");
			if (us().Eba() == 2)
			{
				buf.append(WJ.rL(context) + "<msup" + WJ.sL(">", context));
				LC base1 = (LC)us().get(0);
				buf.append(base1.qD(context.qK(1,true)));
				LC script1 = (LC)us().get(1);
				buf.append(script1.qD(context.qK(1,true)));
				buf.append(WJ.rL(context) + "</msup" + WJ.sL(">", context));
			}
			return buf.ex();
		}
	}
}
