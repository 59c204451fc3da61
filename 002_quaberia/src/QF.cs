using System;

namespace quaberia
{
    public class QF : LC
    {
        /// <summary>
        /// Children are joined by a "&lt;" operator, escaped as "&amp;lt;" because the output is
        /// markup text.
        /// </summary>
        public override String qD(TJ format)
        {
            AQ result = new AQ("");
            for (int i = 0; i < us().Eba(); i++)
            {
                if (i > 0)
                    result.append(WJ.rL(format.pK(1)) + "<mo>&lt;</mo" + WJ.sL(">", format));
                LC child = (LC)us().get(i);
                result.append(child.qD(format.pK(1)));
            }

            return aE(result.ex(), format);
        }
    }
}
