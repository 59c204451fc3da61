/*
 * Renders a membership relation as one MathML mrow: the first argument's markup, then the
 * element-of operator, then the second argument's markup, each child rendered with HX.pK(1).
 */
using System;
using System.Windows.Forms;

namespace quaberia {
	public class ElementOfWriter : OpenMathWriter {

		public override String toMathML( TJ HX ) {
			OpenMathWriter lc = (OpenMathWriter) this.getArguments().@get(0);
			OpenMathWriter lc2 = (OpenMathWriter) this.getArguments().@get(1);
			AQ aq = new AQ("   ");
			aq.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
			aq.append(lc.toMathML(HX.pK(1)));
			aq.append(WJ.rL(HX.pK(1)) + "<mo>&#x2208;</mo" + WJ.sL(">", HX));
			aq.append(lc2.toMathML(HX.pK(1)));
			aq.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			return aq.ex();
		}
	}
}
