namespace quaberia
{
	public class KD : LC
	{

		public override string qD(TJ context)
		{
		AQ buf = new AQ("");
		for (int i = 0; i < us().Eba(); i++)
		{
		if (i > 0)
		{
			// A dot operator separates neighbours; one child yields no operator.
			buf.append(WJ.rL(context.pK(1)) + "<mo>.</mo" + WJ.sL(">", context));
		}
		LC element = (LC) us().@get(i);
		buf.append(element.qD(context.qK(1, false)));
		}
		return aE(buf.ex(), context);
		}

	}

}
