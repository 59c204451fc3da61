using System;

namespace quaberia
{
    public class RG : LC
    {
        public override String qD(TJ format)
        {
            // Exactly two children with a VC second child take the bE path with its own operator.
            // All other cases join the children with an mo operator.
            if (us().Eba() == 2)
            {
                LC second = (LC)us().get(1);
                if (second is VC)
                    return bE(format, us(), "&#x22c3;");
            }

            AQ result = new AQ("");
            for (int i = 0; i < us().Eba(); i++)
            {
                if (i > 0)
                    result.append(WJ.rL(format.pK(1)) + "<mo>&#x222a;</mo" + WJ.sL(">", format));
                LC child = (LC)us().get(i);
                result.append(child.qD(format.qK(1, true)));
            }

            return aE(result.ex(), format);
        }
    }
}
