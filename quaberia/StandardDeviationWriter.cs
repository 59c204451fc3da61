/*
 * Renders standard deviation as an mrow holding a sigma operator, the invisible
 * function-application character, and an mfenced element that encloses every argument in order.
 */
namespace quaberia
{
    public class StandardDeviationWriter : OpenMathWriter
    {
        public override string toMathML(TJ format)
        {
            AQ output = new AQ("");
            output.append(WJ.rL(format) + "<mrow" + WJ.sL(">", format));
            output.append(WJ.rL(format.pK(1)) + "<mo>&#x3c3;</mo" + WJ.sL(">", format));
            output.append(WJ.rL(format.pK(1)) + "<mo>&#x2061;</mo" + WJ.sL(">", format));
            output.append(WJ.rL(format.pK(1)) + "<mfenced" + WJ.sL(">", format));
            for (int index = 0; index < getArguments().size(); index++)
            {
                OpenMathWriter child = (OpenMathWriter)getArguments().get(index);
                // Each argument is rendered with format.qK(2, false), the same call the matrix row
                // writer uses for its cells.
                output.append(child.toMathML(format.qK(2, false)));
            }
            output.append(WJ.rL(format) + "</mfenced" + WJ.sL(">", format));
            output.append(WJ.rL(format) + "</mrow" + WJ.sL(">", format));
            return output.ex();
        }
    }
}
