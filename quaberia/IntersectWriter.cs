using System;
using System.Windows.Forms;

namespace quaberia {
	/// <summary>
	/// With exactly two children, the second a LambdaWriter, this writes a big intersection; otherwise the
	/// children are joined with ∩.
	/// </summary>
	public class IntersectWriter : OpenMathWriter {

		public override String toMathML( TJ HX ) {
			OpenMathWriter lc;
			if (this.getArguments().size() == 2) {
				lc = (OpenMathWriter) this.getArguments().@get(1);
				if (lc is LambdaWriter) {
					return this.writeBigOperator( HX, this.getArguments(), "&#x22c2;" );
				}
			}
			AQ aq = new AQ("   ");
			for (int i = 0; i < this.getArguments().size(); ++i) {
				if (i > 0) {
					aq.append(WJ.rL(HX.pK(1)) + "<mo>&#x2229;</mo" + WJ.sL(">", HX));
				}
				lc = (OpenMathWriter) this.getArguments().@get(i);
				aq.append(lc.toMathML(HX.qK(1, true)));
			}
			return this.wrapInRow(aq.ex(), HX);
		}
	}
}
