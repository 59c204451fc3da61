/*
 * Renders divergence as MathML: a bare nabla operator when there are no arguments, otherwise an
 * mrow holding nabla, a dot operator and then the operand.
 */
namespace quaberia
{
    public class DivergenceWriter : VectorOperatorWriter
    {
        public override string toMathML(TJ format)
        {
            if (getArguments().size() == 0)
            {
                return WJ.rL(format) + "<mo>&#x2207;</mo" + WJ.sL(">", format);
            }
            AQ output = new AQ("");
            output.append(WJ.rL(format) + "<mrow" + WJ.sL(">", format));
            output.append(WJ.rL(format.pK(1)) + "<mo>&#x2207;</mo" + WJ.sL(">", format));
            output.append(WJ.rL(format.pK(1)) + "<mo>&#x22c5;</mo" + WJ.sL(">", format));
            // The operand goes in through the inherited appendOperand, after both operators.
            appendOperand(output, format, true);
            output.append(WJ.rL(format) + "</mrow" + WJ.sL(">", format));
            return output.ex();
        }
    }
}
