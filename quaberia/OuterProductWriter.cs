/*
 * Joins the arguments with ⊗ between each pair and wraps them through wrapInRow. The operators use
 * indent.pK(1), but children get indent.qK(1, false). No arguments give an empty body.
 */
namespace quaberia
{

	public class OuterProductWriter : OpenMathWriter
	{

        public override string toMathML(TJ indent)
        {
            AQ appender = new AQ("");

            for (int i = 0; i < getArguments().size(); i++) {
                if (i > 0) {
                    appender.append(WJ.rL(indent.pK(1)) + "<mo>&#x2297;</mo" + WJ.sL(">", indent));
                }
                OpenMathWriter child = (OpenMathWriter) getArguments().@get(i);
                appender.append(child.toMathML(indent.qK(1, false)));
            }
            return wrapInRow(appender.ex(), indent);
        }
	}

}
