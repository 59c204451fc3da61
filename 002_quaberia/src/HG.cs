using System;
using System.Windows.Forms;

namespace quaberia {
	/// <summary>
	/// With exactly two children, the second a VC, this writes a big intersection; otherwise the
	/// children are joined with ∩.
	/// </summary>
	public class HG : LC {

		public override String qD( TJ HX ) {
			LC lc;
			if (this.us().Eba() == 2) {
				lc = (LC) this.us().@get(1);
				if (lc is VC) {
					return this.bE( HX, this.us(), "&#x22c2;" );
				}
			}
			AQ aq = new AQ("   ");
			for (int i = 0; i < this.us().Eba(); ++i) {
				if (i > 0) {
					aq.append(WJ.rL(HX.pK(1)) + "<mo>&#x2229;</mo" + WJ.sL(">", HX));
				}
				lc = (LC) this.us().@get(i);
				aq.append(lc.qD(HX.qK(1, true)));
			}
			return this.aE(aq.ex(), HX);
		}
	}
}
