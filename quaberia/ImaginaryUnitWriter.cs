/*
 * Emits the MathML identifier for the imaginary unit and ignores any arguments.
 */
using System;
using System.Windows.Forms; 

namespace quaberia {
	public class ImaginaryUnitWriter : OpenMathWriter {

		public override String toMathML( TJ HX ) {
			return WJ.rL(HX) + "<mi>&ImaginaryI;</mi" + WJ.sL(">", HX);
		}
	}
}
