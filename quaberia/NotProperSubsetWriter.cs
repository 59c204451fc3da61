/*
 * Renders a "not a subset" relation as MathML: the first argument, the ⊄ operator, then the second
 * argument, inside an mrow.
 */
namespace quaberia
{
	/// <summary>
	/// Represents the MathML notsubset element.
	/// </summary>
	public class NotProperSubsetWriter : OpenMathWriter
	{

		public override string toMathML(TJ HX)
		{
			// Assumes at least two arguments; any beyond the second are ignored.
			OpenMathWriter first = (OpenMathWriter)getArguments().@get(0);
			OpenMathWriter second = (OpenMathWriter)getArguments().@get(1);
			AQ result = new AQ("");
			result.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
			result.append(first.toMathML(HX.pK(1)));
			result.append(WJ.rL(HX.pK(1)) + "<mo>&#x2284;</mo" + WJ.sL(">", HX));
			result.append(second.toMathML(HX.pK(1)));
			result.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			return result.ex();
		}

	}

}
