namespace quaberia
{
	public class BE : LC
	{
		public override string qD(TJ HX)
		{
			AQ output = new AQ("");
			// The "!" is placed before the operand.
			output.append(WJ.rL(HX.pK(1)) + "<mo>!</mo" + WJ.sL(">", HX));
			LC operand = (LC)us().get(0);
			output.append(operand.qD(HX.qK(1, true)));
			return aE(output.ex(), HX);
		}
	}
}
