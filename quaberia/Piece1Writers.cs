using System;
using System.Windows.Forms;

namespace quaberia {
	/// <summary>
	/// Maps a piecewise key to its renderer; an unknown key gets a plain OpenMathWriter.
	/// </summary>
	public class Piece1Writers {

		public static OpenMathWriter ForName( String key ) {
			if (key.Equals("piecewise")) {
				return new FF();
			}else if (key.Equals("piece")) {
				return new EF();
			}else if (key.Equals("otherwise")) {
				return new DF();
			}
			return new OpenMathWriter();
		}
	}
}
