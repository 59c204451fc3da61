/*
 * Renders a function application as MathML: the first argument is the function, and the remaining
 * arguments follow it inside an mfenced element, all wrapped in an mrow. When the function is an
 * integral or derivative writer, only that writer's own output is returned, and the other
 * arguments are not written here.
 */
namespace quaberia
{
	/// <summary>
	/// Represents the MathML function element.
	/// </summary>
	public class ApplyFunctionWriter : OpenMathWriter
	{

		public override string toMathML(TJ HX)
		{
			// Assumes at least one argument, whose first element is the function being applied.
			OpenMathWriter function = (OpenMathWriter)getArguments().@get(0);
			if (function is IntegralWriter || function is DerivativeWriter || function is NthDerivativeWriter || function is PartialDerivativeWriter || function is PartialDerivativeDegreeWriter)
			{
				return function.toMathML(HX);
			}
			AQ result = new AQ("");
			result.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
			result.append(function.toMathML(HX.qK(0, true)));
			result.append(WJ.rL(HX.pK(1)) + "<mfenced" + WJ.sL(">", HX));
			// The loop starts at 1 because index 0 is the function; with no further arguments the
			// mfenced element is written empty.
			for (int i = 1; i < getArguments().size(); i++)
			{
				OpenMathWriter argument = (OpenMathWriter)getArguments().@get(i);
				result.append(argument.toMathML(HX.pK(1)));
			}
			result.append(WJ.rL(HX.pK(1)) + "</mfenced" + WJ.sL(">", HX));
			result.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			return result.ex();
		}
	}

}
