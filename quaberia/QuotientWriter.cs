/*
 * Renders an integer quotient as floor brackets ⌊ and ⌋ around a bevelled fraction of its two
 * arguments, all inside one mrow.
 */
namespace quaberia
{

	public class QuotientWriter : OpenMathWriter
	{

        public override string toMathML(TJ indent)
        {
            AQ appender = new AQ("");
            // With any argument count other than exactly two, the result is an empty string rather
            // than an empty mrow.
            if (getArguments().size() == 2) {
                appender.append(WJ.rL(indent) + "<mrow" + WJ.sL(">", indent));
                appender.append(WJ.rL(indent.pK(1)) + "<mo>&#x230a;</mo" + WJ.sL(">", indent));
                appender.append(WJ.rL(indent) + "<mfrac bevelled='true'" + WJ.sL(">", indent));
                OpenMathWriter child = (OpenMathWriter) getArguments().@get(0);
                // The first argument becomes the numerator and the second the denominator, since
                // mfrac reads its two children in that order.
                appender.append(child.toMathML(indent.qK(1, false)));
                OpenMathWriter child2 = (OpenMathWriter) getArguments().@get(1);
                appender.append(child2.toMathML(indent.qK(1, false)));
                appender.append(WJ.rL(indent) + "</mfrac" + WJ.sL(">", indent));
                appender.append(WJ.rL(indent.pK(1)) + "<mo>&#x230b;</mo" + WJ.sL(">", indent));
                appender.append(WJ.rL(indent) + "</mrow" + WJ.sL(">", indent));
            }
            return appender.ex();
        }
    }
}
