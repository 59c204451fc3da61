using System;
using System.Windows.Forms; 

namespace quaberia {
	/// <summary>
	/// Renders only child 1; with fewer than two children the result is empty text.
	/// </summary>
	public class VD : LC {

		public override String qD( TJ HX ) {
			if (this.us().Eba() < 2) {
				return "";
			}
			LC lc = (LC) this.us().@get(1);
			return lc.qD(HX);
		}
	}
}
