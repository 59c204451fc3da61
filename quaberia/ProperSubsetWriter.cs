/*
 * Renders a proper-subset relation as an mrow holding the first argument, ⊂, then the second.
 */
namespace quaberia
{
	public class ProperSubsetWriter : OpenMathWriter
	{

		public override string toMathML(TJ indent)
		{
            // Arguments 0 and 1 are the left and right sides of ⊂; any further arguments are not
            // rendered.
            OpenMathWriter hatChild = (OpenMathWriter) getArguments().@get(0);
            OpenMathWriter expChild = (OpenMathWriter) getArguments().@get(1);

            AQ appender = new AQ("");

            appender.append(WJ.rL(indent) + "<mrow" + WJ.sL(">", indent));

            appender.append(hatChild.toMathML(indent.pK(1)));

            appender.append(WJ.rL(indent.pK(1)) + "<mo>&#x2282;</mo" + WJ.sL(">", indent));

            appender.append(expChild.toMathML(indent.pK(1)));

            appender.append(WJ.rL(indent) + "</mrow" + WJ.sL(">", indent));

            return appender.ex();
        }
	}
}
