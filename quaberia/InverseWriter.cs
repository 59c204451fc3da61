/*
 * Shows the first argument as the base of an msup with a parenthesised -1 superscript, as in
 * f^(-1); any arguments after the first are ignored.
 */
using System;
using System.Windows.Forms; 

namespace quaberia {
	public class InverseWriter : OpenMathWriter {

		public override String toMathML( TJ HX ) {
			AQ aq = new AQ("   ");
			aq.append(WJ.rL(HX) + "<msup" + WJ.sL(">", HX));
			OpenMathWriter lc = (OpenMathWriter) this.getArguments().@get(0);
			aq.append(lc.toMathML(HX.pK(1)));
			aq.append(WJ.rL(HX.pK(1)) + "<mrow><mo>(</mo><mn>-1</mn><mo>)</mo></mrow" + WJ.sL(">", HX));
			aq.append(WJ.rL(HX) + "</msup" + WJ.sL(">", HX));
			return aq.ex();
		}
	}
}
