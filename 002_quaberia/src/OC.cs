namespace quaberia
{
    public class OC : LC
    {
        public override string qD(TJ format)
        {
            LC argument = null;

            // With no children, this still writes "codomain()" with empty parentheses.
            if (us().Eba() > 0)
            {
                argument = (LC)us().get(0);
            }

            AQ output = new AQ("");
            output.append(WJ.rL(format) + "<mrow" + WJ.sL(">", format));
            output.append(WJ.rL(format.pK(1)) + "<mi>codomain</mi" + WJ.sL(">", format));
            output.append(WJ.rL(format.pK(1)) + "<mo>(</mo" + WJ.sL(">", format));
            if (argument != null)
            {
                output.append(argument.qD(format.qK(1, false)));
            }

            output.append(WJ.rL(format.pK(1)) + "<mo>)</mo" + WJ.sL(">", format));
            output.append(WJ.rL(format) + "</mrow" + WJ.sL(">", format));
            return output.ex();
        }
    }
}
