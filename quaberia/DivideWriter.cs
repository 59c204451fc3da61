/*
 * Writes a division as a MathML mfrac, with the first argument as numerator and the second as
 * denominator. Each argument is rendered by its own writer with format.qK(1, false).
 */
namespace quaberia
{
    public class DivideWriter : OpenMathWriter
    {
        public override string toMathML(TJ format)
        {
            AQ output = new AQ("");
            // Only exactly two children give a fraction. Any other count returns an empty string.
            if (getArguments().size() == 2)
            {
                output.append(WJ.rL(format) + "<mfrac" + WJ.sL(">", format));
                // Each argument is cast to OpenMathWriter, so an argument of any other type throws
                // InvalidCastException.
                OpenMathWriter numerator = (OpenMathWriter)getArguments().get(0);
                output.append(numerator.toMathML(format.qK(1, false)));
                OpenMathWriter denominator = (OpenMathWriter)getArguments().get(1);
                output.append(denominator.toMathML(format.qK(1, false)));
                output.append(WJ.rL(format) + "</mfrac" + WJ.sL(">", format));
            }

            return output.ex();
        }
    }
}
