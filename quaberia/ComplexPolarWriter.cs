/*
 * Renders a polar complex number as presentation MathML. The magnitude and argument children each
 * render themselves through their own toMathML at a deeper indent, and the results are spliced
 * into a fixed frame whose shape depends on the settings value fJ. All pieces are appended in
 * order to one AQ buffer and returned through ex().
 */
using System;

namespace quaberia
{
	public class ComplexPolarWriter : OpenMathWriter
	{

		/// <summary>
		/// Writes a complex number from the magnitude (child 0) and the argument (child 1). Needs
		/// both.
		/// </summary>
		public override string toMathML(TJ indent)
		{
            // Both children are read before any markup is built, and only the first two are used;
            // any further children are not written.
            OpenMathWriter magChild = (OpenMathWriter) getArguments().@get(0);
            OpenMathWriter argChild = (OpenMathWriter) getArguments().@get(1);

            AQ appender = new AQ("");

            // "polar" gives Polar(r, θ) with function application; any other value of fJ gives
            // r·e^(iθ) using invisible times.
            if (getSettings().fJ().Equals("polar")) {
                appender.append(WJ.rL(indent) + "<mrow" + WJ.sL(">", indent));
                appender.append(WJ.rL(indent.pK(1)) + "<mi>Polar</mi" + WJ.sL(">", indent));
                // U+2061 is function application, which binds Polar to the fenced list.
                appender.append(WJ.rL(indent.pK(1)) + "<mo>&#x2061;</mo" + WJ.sL(">", indent));
                // No separators are written between the two children here, so any comma between r
                // and θ comes from the mfenced element's default separator.
                appender.append(WJ.rL(indent.pK(1)) + "<mfenced" + WJ.sL(">", indent));
                appender.append(magChild.toMathML(indent.pK(2)));
                appender.append(argChild.toMathML(indent.pK(2)));
                appender.append(WJ.rL(indent.pK(1)) + "</mfenced" + WJ.sL(">", indent));
                appender.append(WJ.rL(indent) + "</mrow" + WJ.sL(">", indent));
            } else {
                appender.append(WJ.rL(indent) + "<mrow" + WJ.sL(">", indent));
                appender.append(magChild.toMathML(indent.pK(1)));
                // Invisible times joins r to the power, and a second one joins i to θ inside the
                // exponent.
                appender.append(WJ.rL(indent.pK(1)) + "<mo>&#x2062;</mo" + WJ.sL(">", indent));
                appender.append(WJ.rL(indent.pK(1)) + "<msup" + WJ.sL(">", indent));
                appender.append(WJ.rL(indent.pK(2)) + "<mi>e</mi" + WJ.sL(">", indent));
                appender.append(WJ.rL(indent.pK(2)) + "<mrow" + WJ.sL(">", indent));
                appender.append(WJ.rL(indent.pK(3)) + "<mi>i</mi" + WJ.sL(">", indent));
                appender.append(WJ.rL(indent.pK(3)) + "<mo>&#x2062;</mo" + WJ.sL(">", indent));
                // The argument sits at depth 3, one level below the exponent's mrow, so the
                // nesting reads r · e^(i · θ).
                appender.append(argChild.toMathML(indent.pK(3)));
                appender.append(WJ.rL(indent.pK(2)) + "</mrow" + WJ.sL(">", indent));
                appender.append(WJ.rL(indent.pK(1)) + "</msup" + WJ.sL(">", indent));
                appender.append(WJ.rL(indent) + "</mrow" + WJ.sL(">", indent));
            }
            return appender.ex();
        }
	}

}
