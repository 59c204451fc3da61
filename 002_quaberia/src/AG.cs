namespace quaberia
{
    public class AG : LC
    {
        /// <summary>
        /// Writes sigma with an apply-function mark, then each child inside mfenced. Children are
        /// indented two levels, while the operators are indented one.
        /// </summary>
        public override string qD(TJ format)
        {
            AQ output = new AQ("");
            output.append(WJ.rL(format) + "<mrow" + WJ.sL(">", format));
            output.append(WJ.rL(format.pK(1)) + "<mo>&#x3c3;</mo" + WJ.sL(">", format));
            output.append(WJ.rL(format.pK(1)) + "<mo>&#x2061;</mo" + WJ.sL(">", format));
            output.append(WJ.rL(format.pK(1)) + "<mfenced" + WJ.sL(">", format));
            for (int index = 0; index < us().Eba(); index++)
            {
                LC child = (LC)us().get(index);
                output.append(child.qD(format.qK(2, false)));
            }
            output.append(WJ.rL(format) + "</mfenced" + WJ.sL(">", format));
            output.append(WJ.rL(format) + "</mrow" + WJ.sL(">", format));
            return output.ex();
        }
    }
}
