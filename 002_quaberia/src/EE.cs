using System;
using System.Windows.Forms;

namespace quaberia {
	/// <summary>
	/// Joins the children with an xor operator; with a single child there is no operator, and with
	/// none the result is empty.
	/// </summary>
	public class EE : LC {

		public override String qD( TJ HX ) {
			AQ aq = new AQ("");
			for (int i = 0; i < this.us().Eba(); ++i) {
				if (i > 0) {
					aq.append(WJ.rL(HX.pK(1)) + "<mo>xor</mo" + WJ.sL(">", HX));
				}
				LC lc = (LC) this.us().@get(i);
				aq.append(lc.qD(HX.qK(1, false)));
			}
			return this.aE(aq.ex(), HX);
		}
	}
}
