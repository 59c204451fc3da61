/*
 * Renders the first argument as MathML inside an mfenced element with vertical bars as open and
 * close, with an mo minus written inside the fence before it; with no arguments it returns an
 * empty string.
 */
using System;

namespace quaberia
{
    public class AbsWriter : OpenMathWriter
    {
        public override String toMathML(TJ format)
        {
            AQ result = new AQ("");
            if (getArguments().size() > 0)
            {
                result.append(WJ.rL(format) + "<mfenced open='|' close='|'" + WJ.sL(">", format));
                result.append(WJ.rL(format.pK(1)) + "<mo>-</mo" + WJ.sL(">", format));
                OpenMathWriter child = (OpenMathWriter)getArguments().get(0);
                result.append(child.toMathML(format.qK(1, false)));
                result.append(WJ.rL(format) + "</mfenced" + WJ.sL(">", format));
            }
            return result.ex();
        }
    }
}
