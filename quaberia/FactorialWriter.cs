/*
 * Renders a factorial as MathML: the single operand followed by an "!" operator, inside an mrow.
 */
namespace quaberia
{
	/// <summary>
	/// Represents the MathML factorial element.
	/// </summary>
	public class FactorialWriter : OpenMathWriter
	{

		public override string toMathML(TJ HX)
		{
			AQ result = new AQ("");
			// With zero or several arguments nothing is appended, so an empty string is returned.
			if (getArguments().size() == 1)
			{
			  result.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
			  OpenMathWriter child = (OpenMathWriter)getArguments().@get(0);
			  result.append(child.toMathML(HX.qK(1, true)));
			  result.append(WJ.rL(HX.pK(1)) + "<mo>!</mo" + WJ.sL(">", HX));
			  result.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			}
			return result.ex();
		}
	}

}
