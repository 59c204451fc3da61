/*
 * Maps an interval key to an IntervalWriter that carries its opening and closing delimiters: open
 * keys get parentheses, closed keys get square brackets, and the oc and co keys get one of each.
 */
using System;
using System.Windows.Forms;

namespace quaberia {
	public class Interval1Writers {

		public static OpenMathWriter ForName( String key ) {
			// A null key throws here, since Equals is called on it.
			if (key.Equals("integer_interval")) {
				return new IntervalWriter( "[", "]" );
			}else if (key.Equals("interval")
			|| key.Equals("oriented_interval")
			 || key.Equals("interval_oo")
			 ) {
				return new IntervalWriter( "(", ")" );
			}else if (key.Equals("interval_cc")) {
				return new IntervalWriter( "[", "]" );
			}else if (key.Equals("interval_oc")) {
				return new IntervalWriter( "(", "]" );
			}else if (key.Equals("interval_co")) {
				return new IntervalWriter( "[", ")" );
			}
			// An unknown key gets a plain OpenMathWriter rather than null.
			return new OpenMathWriter();
		}
	}
}
