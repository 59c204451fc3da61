/*
 * Renders a limit approached from above as MathML: with exactly two arguments it writes the first,
 * an arrow, then the second with a superscript plus; any other count yields an empty string.
 */
using System;
namespace quaberia
{
	public class LimitAboveWriter:OpenMathWriter
	{
		
		public override System.String toMathML(TJ HX)
		{
			AQ buf = new AQ("");
			if (getArguments().size() == 2)
			{
				OpenMathWriter arg0 = (OpenMathWriter) getArguments().get(0);
				OpenMathWriter arg1 = (OpenMathWriter) getArguments().get(1);
				buf.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
				buf.append(arg0.toMathML(HX.qK(1, false)));
				buf.append(WJ.rL(HX.pK(1)) + "<mo>&#x2192;</mo" + WJ.sL(">", HX));
				// The msup takes the second argument as its base and the plus sign as its
				// superscript.
				buf.append(WJ.rL(HX.pK(1)) + "<msup" + WJ.sL(">", HX));
				buf.append(arg1.toMathML(HX.qK(2, true)));
				buf.append(WJ.rL(HX.qK(2, true)) + "<mo>+</mo" + WJ.sL(">", HX));
				buf.append(WJ.rL(HX.pK(1)) + "</msup" + WJ.sL(">", HX));
				buf.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			}
			return buf.ex();
		}
	}
}
