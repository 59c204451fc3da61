/*
 * Writes MathML for a gradient: with no arguments, just the operator; otherwise an mrow holding
 * the operator, a second mo character and the operand from appendOperand.
 */
namespace quaberia
{
	public class GradWriter:VectorOperatorWriter
	{
		public override string toMathML(TJ format)
		{
			if (getArguments().size() == 0)
			{
				return WJ.rL(format) + "<mo>&#x2207;</mo" + WJ.sL(">", format);
			}
			AQ sb = new AQ("");
			sb.append(WJ.rL(format) + "<mrow" + WJ.sL(">", format));
			sb.append(WJ.rL(format.pK(1)) + "<mo>&#x2207;</mo" + WJ.sL(">", format));
			sb.append(WJ.rL(format.pK(1)) + "<mo>&#x2061;</mo" + WJ.sL(">", format));
			appendOperand(sb, format, true);
			sb.append(WJ.rL(format) + "</mrow" + WJ.sL(">", format));
			return sb.ex();
		}
	}
}
