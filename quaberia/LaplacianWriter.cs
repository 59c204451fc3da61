/*
 * Renders U+2207 with superscript 2. With no arguments that is the whole result; otherwise it is
 * followed by U+2061 and the operand in literal parentheses, nested inside two mrow levels.
 */
namespace quaberia
{
	public class LaplacianWriter : VectorOperatorWriter
	{
		public override string toMathML(TJ format)
		{
			if (getArguments().size() == 0)
			{
				return WJ.rL(format) + "<msup><mo>&#x2207;</mo><mn>2</mn></msup" + WJ.sL(">", format);
			}
			AQ result = new AQ("");
			result.append(WJ.rL(format) + "<mrow" + WJ.sL(">", format));
			result.append(WJ.rL(format.pK(1)) + "<msup><mo>&#x2207;</mo><mn>2</mn></msup" + WJ.sL(">", format));
			result.append(WJ.rL(format.pK(1)) + "<mo>&#x2061;</mo" + WJ.sL(">", format));
			result.append(WJ.rL(format.pK(1)) + "<mrow" + WJ.sL(">", format));
			result.append(WJ.rL(format.pK(2)) + "<mo>(</mo" + WJ.sL(">", format));
			// The inherited appendOperand writes the operand between the two parentheses.
			appendOperand(result, format.pK(2), false);
			result.append(WJ.rL(format.pK(2)) + "<mo>)</mo" + WJ.sL(">", format));
			result.append(WJ.rL(format.pK(1)) + "</mrow" + WJ.sL(">", format));
			result.append(WJ.rL(format) + "</mrow" + WJ.sL(">", format));
			return result.ex();
		}
	}
	
}
