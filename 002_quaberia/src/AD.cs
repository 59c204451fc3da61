namespace quaberia
{
	public class AD : LC
	{
		public override string qD(TJ HX)
		{
			AQ output = new AQ("");
			// Output is produced only for exactly two operands; any other count gives an empty
			// string.
			if (us().Eba() == 2)
			{
				output.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
				LC left = (LC)us().get(0);
				output.append(left.qD(HX.qK(1, true)));
				output.append(WJ.rL(HX.pK(1)) + "<mo>mod</mo" + WJ.sL(">", HX));
                LC right = (LC)us().get(1);
                output.append(right.qD(HX.qK(1, true)));
				output.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			}
			return output.ex();
		}
	}
}
