/*
 * Plain data holder whose getter and setter pairs each touch one field. FontFamilyConfig reads tI
 * as the variant name and ku as the range text it passes to SS.
 */
using System;
using System.Windows.Forms;

namespace quaberia {
	/// <summary>
	/// Record with a key, five texts and a flag.
	/// </summary>
	public class FontFile {

		private String key;

		private String textA;

		private String textB;

		private String textC;

		private String textD;

		private String textE;

		/// <summary>
		/// A Boolean field, so it reads false until bT sets it.
		/// </summary>
		private Boolean flag;

		public virtual String xS() {
			return this.textA;
		}

		public virtual void US( String Uaa ) {
			this.textA = Uaa;
		}

		public virtual String tI() {
			return this.textB;
		}

		public virtual void uI( String C7 ) {
			this.textB = C7;
		}

		public virtual String VS() {
			return this.textC;
		}

		public virtual void WS( String Vaa ) {
			this.textC = Vaa;
		}

		public virtual String XS() {
			return this.key;
		}

		public virtual void YS( String Waa ) {
			this.key = Waa;
		}

		public virtual String ku() {
			return this.textD;
		}

		public virtual void ZS( String Xaa ) {
			this.textD = Xaa;
		}

		public virtual Boolean aT() {
			return this.flag;
		}

		public virtual void bT( Boolean Yaa ) {
			this.flag = Yaa;
		}

		public virtual String cT() {
			return this.textE;
		}

		public virtual void dT( String Zaa ) {
			this.textE = Zaa;
		}

		/// <summary>
		/// Records match on key alone; a null key on this record throws.
		/// </summary>
		public virtual Boolean eT( Object o ) {
			// All fields other than the key are ignored. Since eT does not override Equals,
			// collections that compare with Equals still match FontFile objects by reference.
			if (o is FontFile) {
				FontFile on = (FontFile) o;
				if (this.key.Equals(on.XS())) {
					return true;
				}
			}
			return false;
		}
	}
}
