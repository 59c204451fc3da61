/*
 * Puts a not-equal sign between each neighboring pair of arguments, so a, b, c becomes a ≠ b ≠ c,
 * then passes the result to wrapInRow.
 */
namespace quaberia
{
    public class NotEqualWriter : OpenMathWriter
    {
        public override string toMathML(TJ format)
        {
            AQ output = new AQ("");

            for (int index = 0; index < getArguments().size(); index++)
            {
                // A single argument gets no operator.
                if (index > 0)
                {
                    output.append(WJ.rL(format.pK(1)) + "<mo>&#x2260;</mo" + WJ.sL(">", format));
                }
                OpenMathWriter child = (OpenMathWriter)getArguments().get(index);
                output.append(child.toMathML(format.pK(1)));
            }

            return wrapInRow(output.ex(), format);
        }
    }
}
