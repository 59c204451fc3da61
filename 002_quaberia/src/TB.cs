using System;
using System.Windows.Forms; 

namespace quaberia {
	/// <summary>
	/// Product rendering works only for exactly two children with the second a VC; every other
	/// shape yields empty text.
	/// </summary>
	public class TB : LC {

		public override String qD( TJ HX ) {
			if (this.us().Eba() == 2) {
				LC lc = (LC) this.us().@get(1);
				if (lc is VC) {
					return this.bE( HX, this.us(), "&#x220f;" );
				}
			}
			return "";
		}
		
	}
}
