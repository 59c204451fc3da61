/*
 * hw and iw read and write the text, and lw and mw the number; nothing is checked, the text starts
 * as null and the number as 0.
 */
using System;
using System.Windows.Forms;

namespace quaberia {
	/// <summary>
	/// Holds one text and one number.
	/// </summary>
	public class ImageDrawable : Drawable {

		private String text;

		private int number;

		public virtual String hw() {
			return this.text;
		}

		public virtual void iw( String TZ ) {
			this.text = TZ;
		}

		public virtual int lw() {
			return this.number;
		}

		public virtual void mw( int WZ ) {
			this.number = WZ;
		}
	}
}
