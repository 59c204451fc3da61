/*
 * Renders the node as MathML: a "!" mo element, then the first argument's own MathML, all wrapped
 * by wrapInRow.
 */
namespace quaberia
{
	public class NotWriter : OpenMathWriter
	{
		public override string toMathML(TJ HX)
		{
			AQ output = new AQ("");
			// The "!" is placed before the operand.
			output.append(WJ.rL(HX.pK(1)) + "<mo>!</mo" + WJ.sL(">", HX));
			OpenMathWriter operand = (OpenMathWriter)getArguments().get(0);
			output.append(operand.toMathML(HX.qK(1, true)));
			return wrapInRow(output.ex(), HX);
		}
	}
}
