using System;

namespace quaberia
{
    public class NC : LC
    {
        /// <summary>
        /// Returns xD() of the first ME child, or null when there is none.
        /// </summary>
        public virtual String tD()
        {
            for (int i = 0; i < us().Eba(); i++)
            {
                LC child = (LC)us().get(i);
                if (child is ME)
                    return child.xD();
            }
            return null;
        }
        /// <summary>
        /// One child is rendered as it is at the same format. Two children become msup with the ME
        /// child as the script. If both are ME, two msup elements are written. Neither being ME, or
        /// any other child count, gives an empty string.
        /// </summary>
        public override String qD(TJ format)
        {
            AQ result = new AQ("");
            if (us().Eba() == 1)
            {
                LC only = (LC)us().get(0);
                return only.qD(format);
            }
            if (us().Eba() == 2)
            {
                LC first = (LC)us().get(0);
                LC second = (LC)us().get(1);
                if (first is ME)
                {
                    result.append(WJ.rL(format) + "<msup" + WJ.sL(">", format));
                    result.append(second.qD(format.pK(1)));
                    result.append(first.qD(format.pK(1)));
                    result.append(WJ.rL(format) + "</msup" + WJ.sL(">", format));
                }
                if (second is ME)
                {
                    result.append(WJ.rL(format) + "<msup" + WJ.sL(">", format));
                    result.append(first.qD(format.pK(1)));
                    result.append(second.qD(format.pK(1)));
                    result.append(WJ.rL(format) + "</msup" + WJ.sL(">", format));
                }
            }
            return result.ex();
        }
    }
}
