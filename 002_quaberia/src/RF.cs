namespace quaberia
{
    public class RF : LC
    {
        public override string qD(TJ format)
        {
            AQ output = new AQ("");

            // Writes the "not equal" operator between each pair of children. One child gives no
            // operator, and no children gives empty content.
            for (int index = 0; index < us().Eba(); index++)
            {
                if (index > 0)
                {
                    output.append(WJ.rL(format.pK(1)) + "<mo>&#x2260;</mo" + WJ.sL(">", format));
                }
                LC child = (LC)us().get(index);
                output.append(child.qD(format.pK(1)));
            }

            return aE(output.ex(), format);
        }
    }
}
