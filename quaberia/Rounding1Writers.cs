using System;
using System.Windows.Forms; 

namespace quaberia {
	/// <summary>
	/// Maps a rounding key to its renderer; an unknown key gets a plain OpenMathWriter.
	/// </summary>
	public class Rounding1Writers {

		public static OpenMathWriter ForName( String key ) {
			if (key.Equals("ceiling")) {
				return new CeilingWriter();
			}else if (key.Equals("floor")) {
				return new FloorWriter();
			}else if (key.Equals("trunc")) {
				return new TruncWriter();
			}else if (key.Equals("round")) {
				return new RoundWriter();
			}
			return new OpenMathWriter();
		}
	}
}
