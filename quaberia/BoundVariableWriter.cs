/*
 * Writes a bound variable as MathML. One argument is passed straight through, and two arguments
 * become an msup element whose base is the child that is not a DegreeWriter and whose superscript
 * is the DegreeWriter child; getDegree scans every argument for the first DegreeWriter.
 */
using System;

namespace quaberia
{
    public class BoundVariableWriter : OpenMathWriter
    {
        /// <summary>
        /// Returns getText() of the first ME child, or null when there is none.
        /// </summary>
        public virtual String getDegree()
        {
            for (int i = 0; i < getArguments().size(); i++)
            {
                OpenMathWriter child = (OpenMathWriter)getArguments().get(i);
                if (child is DegreeWriter)
                    return child.getText();
            }
            return null;
        }
        public override String toMathML(TJ format)
        {
            AQ result = new AQ("");
            // One argument is delegated with the unchanged format, so no msup or extra indentation
            // is added.
            if (getArguments().size() == 1)
            {
                OpenMathWriter only = (OpenMathWriter)getArguments().get(0);
                return only.toMathML(format);
            }
            if (getArguments().size() == 2)
            {
                OpenMathWriter first = (OpenMathWriter)getArguments().get(0);
                OpenMathWriter second = (OpenMathWriter)getArguments().get(1);
                // Either branch puts the other child first as the base, so argument order does not
                // matter. If neither child is a DegreeWriter nothing is written, if both are two
                // msup elements result, and zero or more than two arguments give an empty string.
                if (first is DegreeWriter)
                {
                    result.append(WJ.rL(format) + "<msup" + WJ.sL(">", format));
                    result.append(second.toMathML(format.pK(1)));
                    result.append(first.toMathML(format.pK(1)));
                    result.append(WJ.rL(format) + "</msup" + WJ.sL(">", format));
                }
                if (second is DegreeWriter)
                {
                    result.append(WJ.rL(format) + "<msup" + WJ.sL(">", format));
                    result.append(first.toMathML(format.pK(1)));
                    result.append(second.toMathML(format.pK(1)));
                    result.append(WJ.rL(format) + "</msup" + WJ.sL(">", format));
                }
            }
            return result.ex();
        }
    }
}
