/*
 * Renders just the second argument with the same HX; fewer than two arguments yield an empty
 * string.
 */
using System;
using System.Windows.Forms; 

namespace quaberia {
	public class ListSuchThatWriter : OpenMathWriter {

		public override String toMathML( TJ HX ) {
			if (this.getArguments().size() < 2) {
				return "";
			}
			OpenMathWriter lc = (OpenMathWriter) this.getArguments().@get(1);
			return lc.toMathML(HX);
		}
	}
}
