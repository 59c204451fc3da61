using System;
using System.Windows.Forms;

namespace quaberia {
	/// <summary>
	/// Writes "a ∈ b" from exactly the first two children; fewer than two throws, and any extra
	/// children are ignored.
	/// </summary>
	public class GG : LC {

		public override String qD( TJ HX ) {
			LC lc = (LC) this.us().@get(0);
			LC lc2 = (LC) this.us().@get(1);
			AQ aq = new AQ("   ");
			aq.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
			aq.append(lc.qD(HX.pK(1)));
			aq.append(WJ.rL(HX.pK(1)) + "<mo>&#x2208;</mo" + WJ.sL(">", HX));
			aq.append(lc2.qD(HX.pK(1)));
			aq.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			return aq.ex();
		}
	}
}
