/*
 * Renders a product as MathML: the arguments in order, separated by the invisible-times operator
 * U+2062, inside an mrow.
 */
namespace quaberia
{
	/// <summary>
	/// Represents the MathML product element.
	/// </summary>
	public class TimesWriter : OpenMathWriter
	{

		public override string toMathML(TJ HX)
		{
			AQ result = new AQ("");
			result.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
			for (int index = 0; index < getArguments().size(); index++)
			{
				// The separator goes only before the second and later operands; zero arguments
				// give an empty mrow.
				if (index > 0)
				{
					result.append(WJ.rL(HX.pK(1)) + "<mo>&#x2062;</mo" + WJ.sL(">", HX));
				}
				OpenMathWriter child = (OpenMathWriter)getArguments().@get(index);
				result.append(child.toMathML(HX.qK(1, true)));
			}
			result.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			return result.ex();
		}
	}

}
