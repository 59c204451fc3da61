/*
 * Writes a two-argument remainder as an mrow holding the left operand, an mo "mod" operator and
 * the right operand; any other argument count yields an empty string.
 */
namespace quaberia
{
	public class RemainderWriter : OpenMathWriter
	{
		public override string toMathML(TJ HX)
		{
			AQ output = new AQ("");
			if (getArguments().size() == 2)
			{
				output.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
				OpenMathWriter left = (OpenMathWriter)getArguments().get(0);
				output.append(left.toMathML(HX.qK(1, true)));
				output.append(WJ.rL(HX.pK(1)) + "<mo>mod</mo" + WJ.sL(">", HX));
                OpenMathWriter right = (OpenMathWriter)getArguments().get(1);
                output.append(right.toMathML(HX.qK(1, true)));
				output.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			}
			return output.ex();
		}
	}
}
