/*
 * Joins the markup of every argument, each rendered with HX.qK(1, false), with an infix xor
 * operator between neighbours, and passes the result to wrapInRow.
 */
using System;
using System.Windows.Forms;

namespace quaberia {
	public class XorWriter : OpenMathWriter {

		public override String toMathML( TJ HX ) {
			AQ aq = new AQ("");
			for (int i = 0; i < this.getArguments().size(); ++i) {
				if (i > 0) {
					aq.append(WJ.rL(HX.pK(1)) + "<mo>xor</mo" + WJ.sL(">", HX));
				}
				OpenMathWriter lc = (OpenMathWriter) this.getArguments().@get(i);
				aq.append(lc.toMathML(HX.qK(1, false)));
			}
			return this.wrapInRow(aq.ex(), HX);
		}
	}
}
