/*
 * Joins the children's MathML, each indented through format.pK(1), with an escaped less-than mo
 * between neighbours, then passes the text to wrapInRow; a single child gets no operator.
 */
using System;

namespace quaberia
{
    public class LessThanWriter : OpenMathWriter
    {
        public override String toMathML(TJ format)
        {
            AQ result = new AQ("");
            for (int i = 0; i < getArguments().size(); i++)
            {
                if (i > 0)
                    result.append(WJ.rL(format.pK(1)) + "<mo>&lt;</mo" + WJ.sL(">", format));
                OpenMathWriter child = (OpenMathWriter)getArguments().get(i);
                result.append(child.toMathML(format.pK(1)));
            }

            return wrapInRow(result.ex(), format);
        }
    }
}
