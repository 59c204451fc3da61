/*
 * Builds a left-braced block: an mfenced with an open brace and an empty close wraps an mtable,
 * and every argument's markup, rendered with HX.pK(2), is appended to it in order.
 */
using System;
using System.Windows.Forms;

namespace quaberia {
	public class FF : OpenMathWriter {

		public override String toMathML( TJ HX ) {

			AQ aq = new AQ("   ");
			aq.append(WJ.rL(HX) + "<mfenced open='{' close=''" + WJ.sL(">", HX));
			aq.append(WJ.rL(HX.pK(1)) + "<mtable" + WJ.sL(">", HX));
			for (int i = 0; i < this.getArguments().size(); ++i) {
				OpenMathWriter lc = (OpenMathWriter) this.getArguments().@get(i);
				aq.append(lc.toMathML(HX.pK(2)));
			}
			aq.append(WJ.rL(HX.pK(1)) + "</mtable" + WJ.sL(">", HX));
			aq.append(WJ.rL(HX) + "</mfenced" + WJ.sL(">", HX));
			return aq.ex();
		}
	}
}
