using System;

namespace quaberia
{
    public class MB : LC
    {
        /// <summary>
        /// Only the first child is used. It is wrapped in bars with a leading minus. No children
        /// give an empty string.
        /// </summary>
        public override String qD(TJ format)
        {
            AQ result = new AQ("");
            if (us().Eba() > 0)
            {
                result.append(WJ.rL(format) + "<mfenced open='|' close='|'" + WJ.sL(">", format));
                result.append(WJ.rL(format.pK(1)) + "<mo>-</mo" + WJ.sL(">", format));
                LC child = (LC)us().get(0);
                result.append(child.qD(format.qK(1, false)));
                result.append(WJ.rL(format) + "</mfenced" + WJ.sL(">", format));
            }
            return result.ex();
        }
    }
}
