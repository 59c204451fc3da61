/// <summary>
/// ●pow部case output
/// </summary>
namespace quaberia
{
	/// <summary>
	/// Produces a one-sided limit from below only when there are exactly two children; with any
	/// other count nothing is appended to the builder. The first child is followed by a right
	/// arrow, then the second child with a minus sign as its superscript, as in x → a⁻.
	/// </summary>
	public class LimitBelowWriter : OpenMathWriter
	{

		public override string toMathML(TJ HX)
		{
			AQ builder = new AQ("");
			if (getArguments().size() == 2)
			{
				OpenMathWriter first = (OpenMathWriter) getArguments().get(0);
				OpenMathWriter second = (OpenMathWriter) getArguments().get(1);
				builder.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
				builder.append(first.toMathML(HX.qK(1, false)));
				builder.append(WJ.rL(HX.pK(1)) + "<mo>&#x2192;</mo" + WJ.sL(">", HX));
				builder.append(WJ.rL(HX.pK(1)) + "<msup" + WJ.sL(">", HX));
				builder.append(second.toMathML(HX.qK(2, true)));
				builder.append(WJ.rL(HX.qK(2, true)) + "<mo>-</mo" + WJ.sL(">", HX));
				builder.append(WJ.rL(HX.pK(1)) + "</msup" + WJ.sL(">", HX));
				builder.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			}
			return builder.ex();
		}
	}
}
