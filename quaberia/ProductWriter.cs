using System;
using System.Windows.Forms; 

namespace quaberia {
	/// <summary>
	/// Product rendering works only for exactly two children with the second a LambdaWriter; every other
	/// shape yields empty text.
	/// </summary>
	public class ProductWriter : OpenMathWriter {

		public override String toMathML( TJ HX ) {
			if (this.getArguments().size() == 2) {
				OpenMathWriter lc = (OpenMathWriter) this.getArguments().@get(1);
				if (lc is LambdaWriter) {
					return this.writeBigOperator( HX, this.getArguments(), "&#x220f;" );
				}
			}
			return "";
		}
		
	}
}
