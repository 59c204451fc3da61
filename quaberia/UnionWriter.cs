using System;

namespace quaberia
{
    public class UnionWriter : OpenMathWriter
    {
        public override String toMathML(TJ format)
        {
            // Exactly two children with a LambdaWriter second child take the bE path with its own operator.
            // All other cases join the children with an mo operator.
            if (getArguments().size() == 2)
            {
                OpenMathWriter second = (OpenMathWriter)getArguments().get(1);
                if (second is LambdaWriter)
                    return writeBigOperator(format, getArguments(), "&#x22c3;");
            }

            AQ result = new AQ("");
            for (int i = 0; i < getArguments().size(); i++)
            {
                if (i > 0)
                    result.append(WJ.rL(format.pK(1)) + "<mo>&#x222a;</mo" + WJ.sL(">", format));
                OpenMathWriter child = (OpenMathWriter)getArguments().get(i);
                result.append(child.toMathML(format.qK(1, true)));
            }

            return wrapInRow(result.ex(), format);
        }
    }
}
