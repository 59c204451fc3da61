/*
 * Renders a one-argument node as round followed by its argument in parentheses, inside an mrow;
 * any other argument count yields an empty string.
 */
namespace quaberia
{
	public class RoundWriter : OpenMathWriter
	{
		public override string toMathML(TJ options)
		{
			AQ builder = new AQ("");
			if (getArguments().size() == 1)
			{
				builder.append(WJ.rL(options) + "<mrow" + WJ.sL(">", options));
				builder.append(WJ.rL(options.pK(1)) + "<mi>round</mi" + WJ.sL(">", options));
				builder.append(WJ.rL(options.pK(1)) + "<mo>(</mo" + WJ.sL(">", options));
				OpenMathWriter child = (OpenMathWriter)getArguments().@get(0);
				// The argument gets qK(1, false) options rather than the pK(1) used for the
				// surrounding name and parentheses.
				builder.append(child.toMathML(options.qK(1, false)));
				builder.append(WJ.rL(options.pK(1)) + "<mo>)</mo" + WJ.sL(">", options));
				builder.append(WJ.rL(options) + "</mrow" + WJ.sL(">", options));
			}
			return builder.ex();
		}
	}

}
