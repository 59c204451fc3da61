namespace quaberia
{
	public class JC : LC
	{

		public override string qD(TJ context)
		{
		AQ buf = new AQ("");
		// Markup is built only for exactly one child; any other count returns empty.
		if (us().Eba() == 1)
		{
			buf.append(WJ.rL(context) + "<mrow" + WJ.sL(">", context));
			buf.append(WJ.rL(context.pK(1)) + "<mo>&#x2111;</mo" + WJ.sL(">", context));
			// U+2061 is the invisible function-application character.
			buf.append(WJ.rL(context.pK(1)) + "<mo>&#x2061;</mo" + WJ.sL(">", context));
			buf.append(WJ.rL(context.pK(1)) + "<mo>(</mo" + WJ.sL(">", context));
			LC element = (LC) us().@get(0);
			buf.append(element.qD(context.qK(1, false)));
			buf.append(WJ.rL(context.pK(1)) + "<mo>)</mo" + WJ.sL(">", context));
			buf.append(WJ.rL(context) + "</mrow" + WJ.sL(">", context));
		}
		return buf.ex();
		}

	}

}
