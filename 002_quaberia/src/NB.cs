namespace quaberia
{
    public class NB : LC
    {
        public override string qD(TJ format)
        {
            AQ output = new AQ("");
            // Only exactly two children give a fraction. Any other count returns an empty string.
            if (us().Eba() == 2)
            {
                output.append(WJ.rL(format) + "<mfrac" + WJ.sL(">", format));
                LC numerator = (LC)us().get(0);
                output.append(numerator.qD(format.qK(1, false)));
                LC denominator = (LC)us().get(1);
                output.append(denominator.qD(format.qK(1, false)));
                output.append(WJ.rL(format) + "</mfrac" + WJ.sL(">", format));
            }

            return output.ex();
        }
    }
}
