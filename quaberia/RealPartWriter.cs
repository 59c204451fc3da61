/*
 * With exactly one argument, writes ℛ, a function-application operator and the argument in
 * parentheses inside one mrow; any other argument count gives an empty string.
 */
namespace quaberia
{
	public class RealPartWriter : OpenMathWriter
	{
		public override string toMathML(TJ HX)
		{
			AQ buf = new AQ("");

			if (this.getArguments().size() == 1)
			{
				buf.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
				buf.append(WJ.rL(HX.pK(1)) + "<mo>&#x211b;</mo" + WJ.sL(">", HX));
				buf.append(WJ.rL(HX.pK(1)) + "<mo>&#x2061;</mo" + WJ.sL(">", HX));
				buf.append(WJ.rL(HX.pK(1)) + "<mo>(</mo" + WJ.sL(">", HX));
				OpenMathWriter mb = (OpenMathWriter) this.getArguments().get(0);
				buf.append(mb.toMathML(HX.qK(1, false)));
				buf.append(WJ.rL(HX.pK(1)) + "<mo>)</mo" + WJ.sL(">", HX));
				buf.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			}
			return buf.ex();
		}
	}

}
