/*
 * Writes the codomain of a function as an mrow holding the name codomain, an opening parenthesis,
 * the rendered first argument and a closing parenthesis.
 */
namespace quaberia
{
    public class CodomainWriter : OpenMathWriter
    {
        public override string toMathML(TJ format)
        {
            OpenMathWriter argument = null;

            // With no children, this still writes "codomain()" with empty parentheses.
            if (getArguments().size() > 0)
            {
                // Only the first argument is read; any further arguments are not written.
                argument = (OpenMathWriter)getArguments().get(0);
            }

            AQ output = new AQ("");
            // The outer mrow tags are written with format itself, while the inner tokens use
            // format.pK(1).
            output.append(WJ.rL(format) + "<mrow" + WJ.sL(">", format));
            output.append(WJ.rL(format.pK(1)) + "<mi>codomain</mi" + WJ.sL(">", format));
            output.append(WJ.rL(format.pK(1)) + "<mo>(</mo" + WJ.sL(">", format));
            if (argument != null)
            {
                output.append(argument.toMathML(format.qK(1, false)));
            }

            output.append(WJ.rL(format.pK(1)) + "<mo>)</mo" + WJ.sL(">", format));
            output.append(WJ.rL(format) + "</mrow" + WJ.sL(">", format));
            return output.ex();
        }
    }
}
