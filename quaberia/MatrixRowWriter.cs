/*
 * Renders a matrix row as an mtr element. Each argument is rendered with format.qK(2, false) and
 * wrapped in its own mtd cell, in argument order.
 */
namespace quaberia
{
    public class MatrixRowWriter : OpenMathWriter
    {
        public override string toMathML(TJ format)
        {
            AQ output = new AQ("");
            output.append(WJ.rL(format) + "<mtr" + WJ.sL(">", format));
            // With no arguments the result is just an empty mtr pair.
            for (int index = 0; index < getArguments().size(); index++)
            {
                output.append(WJ.rL(format.pK(1)) + "<mtd" + WJ.sL(">", format));
                OpenMathWriter child = (OpenMathWriter)getArguments().get(index);
                output.append(child.toMathML(format.qK(2, false)));
                output.append(WJ.rL(format.pK(1)) + "</mtd" + WJ.sL(">", format));
            }
            output.append(WJ.rL(format) + "</mtr" + WJ.sL(">", format));
            return output.ex();
        }
    }
}
