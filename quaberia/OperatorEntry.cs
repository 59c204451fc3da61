/*
 * Describes one operator as a name, six flags packed into a bit value, and a list of OperatorForm
 * entries. iH writes the flag value through FN.Jt, uppercased, and follows it with each form's own
 * code; jH reads that layout back and rebuilds the form list. The name and extraFlag1 to
 * extraFlag3 stay out of that code. Setters for spacing and option bits change every form, and
 * readers use the first form.
 */
using System;
using System.Windows.Forms;

namespace quaberia {
	public class OperatorEntry {

		private String operatorName;

		/// <summary>
		/// This is bit value 1 in the iH/jH flag number; flagBit2 to flagBit32 stand for 2, 4, 8,
		/// 16 and 32.
		/// </summary>
		private Boolean flagBit1;

		private Boolean flagBit2;

		private Boolean flagBit4;

		private Boolean flagBit8;

		private Boolean flagBit16;

		 private Boolean flagBit32;

		private Boolean extraFlag1;

		private Boolean extraFlag2;

		private Boolean extraFlag3;

		/// <summary>
		/// Holds OperatorForm objects; wH returns this list itself and xH stores the given list
		/// itself, so the caller shares it.
		/// </summary>
		private XP formEntries = new JavaArrayList();

		public virtual String iH() {
			Int32 local0 = 0;
			if (flagBit1) {
				local0 = local0 | 1;
			}
			if (this.flagBit2) {
				local0 = local0 | 2;
			}
			if (this.flagBit4) {
				local0 = local0 | 4;
			}
			if (this.flagBit8) {
				local0 = local0 | 8;
			}
			if (this.flagBit16) {
				local0 = local0 | 16;
			}
			if (this.flagBit32) {
				local0 = local0 | 32;
			}
			// E.g. flagBit1 and flagBit4 give 5; if FN.Jt returns "5", one zero is prepended to
			// make "05".
			String result = FN.Jt(local0).ToUpper();
			if (result.Length < 2) {
				result = ("0" + result);
			}
			for (int i = 0; i < this.formEntries.size(); ++i) {
				OperatorForm jj = (OperatorForm) this.formEntries.@get(i);
				result += (jj.iH());
			}
			return result;
		}

		/// <summary>
		/// Input shorter than two characters is ignored and leaves all state as it is; otherwise
		/// every flag is overwritten from the first two characters, parsed by E.Ht.
		/// </summary>
		public virtual void jH( String f7 ) {
			if (f7.Length < 2) {
				return;
			}
			String s = (System.StringEx.JavaSubstring(f7, 0, 2));
			int local0 = E.Ht(s);
			if ((local0 & 1) == 0) {
				this.flagBit1 = false;
			} else {
				flagBit1 = true;
			}
			if ((local0 & 2) == 0) {
				this.flagBit2 = false;
			} else {
				flagBit2 = true;
			}
			if ((local0 & 4) == 0) {
				this.flagBit4 = false;
			} else {
				flagBit4 = true;
			}
			if ((local0 & 8) == 0) {
				this.flagBit8 = false;
			} else {
				flagBit8 = true;
			}
			if ((local0 & 16) == 0) {
				this.flagBit16 = false;
			} else {
				flagBit16 = true;
			}
			if ((local0 & 32) == 0) {
				this.flagBit32 = false;
			} else {
				flagBit32 = true;
			}
			this.formEntries.clear();
			f7 = (System.StringEx.JavaSubstring(f7, 2, f7.Length));
			// Each remaining six-character chunk becomes one OperatorForm, and a tail shorter than
			// six is dropped, so a round trip with iH needs every form code to be six characters
			// long.
			while (f7.Length > 5) {
				OperatorForm jj = new OperatorForm();
				jj.jH((System.StringEx.JavaSubstring(f7, 0, 6)));
				this.formEntries.@add(jj);
				f7 = (System.StringEx.JavaSubstring(f7, 6, f7.Length));
			}
		}

		/// <summary>
		/// nH/oH read and write flagBit32; the pairs below do the same for bits 1, 2, 4, 8 and 16
		/// and for extraFlag2 and extraFlag3.
		/// </summary>
		public virtual Boolean nH() {
			return this.flagBit32;
		}

		public virtual void oH( Boolean g7 ) {
			this.flagBit32 = g7;
		}

		public virtual Boolean pH() {
			return this.flagBit1;
		}

		public virtual void hy( Boolean F2 ) {
			this.flagBit1 = F2;
		}

		public virtual Boolean qH() {
			return this.flagBit2;
		}

		public virtual void Dy( Boolean N2 ) {
			this.flagBit2 = N2;
		}

		public virtual Boolean rH() {
			return this.flagBit4;
		}

		public virtual void Fy( Boolean O2 ) {
			this.flagBit4 = O2;
		}

		public virtual Boolean sH() {
			return this.flagBit8;
		}

		public virtual void ky( Boolean G2 ) {
			this.flagBit8 = G2;
		}

		public virtual Boolean tH() {
			return this.flagBit16;
		}

		public virtual void wy( Boolean K2 ) {
			this.flagBit16 = K2;
		}

		public virtual Boolean Ju() {
			return this.extraFlag2;
		}

		public virtual void uH( Boolean h7 ) {
			this.extraFlag2 = h7;
		}

		public virtual Boolean Lu() {
			return this.extraFlag3;
		}

		public virtual void vH( Boolean i7 ) {
			this.extraFlag3 = i7;
		}

		public virtual XP wH() {
			return this.formEntries;
		}

		public virtual void xH( XP j7 ) {
			this.formEntries = j7;
		}

		/// <summary>
		/// Keeps a single form. "prefix", "infix" and "postfix" map to p, i and o, and anything
		/// else maps to null. The last form whose code matches is kept; failing that, an infix form
		/// is kept; failing both, the list stays unchanged. E.g. forms [p, i] with "postfix" leave
		/// [i], while [p] stays [p].
		/// </summary>
		public virtual void dy( String E2 ) {
			E2 = this.toFormCode(E2);
			if (this.formEntries.size() > 0) {
				OperatorForm p = null;
				OperatorForm pThis = null;
				for (int i = 0; i < this.formEntries.size(); ++i) {
					OperatorForm jj = (OperatorForm) this.formEntries.@get(i);
					if (jj.cy().Equals(E2)) {
						p = jj;
					} else if (jj.cy().Equals("i")) {
						pThis = jj;
					}
				}
				if (p != null) {
					this.formEntries.clear();
					this.formEntries.@add(p);
				} else if (pThis != null) {
					this.formEntries.clear();
					this.formEntries.@add(pThis);
				}
			}
			// Only an empty list gets a fresh form, and its code is set to the mapped value, which
			// may be null.
			if (this.formEntries.size() == 0) {
				OperatorForm jj = new OperatorForm();
				jj.dy(E2);
				this.formEntries.@add(jj);
			}
		}

		private String toFormCode( String E2 ) {
			if ("prefix".Equals(E2)) {
				return "p";
			}else if ("infix".Equals(E2)) {
				return "i";
			}else if ("postfix".Equals(E2)) {
				return "o";
			}else {
				return null;
			}
		}

		/// <summary>
		/// Gives the long name of the first form's code, or null when there are no forms or the
		/// code is unknown.
		/// </summary>
		public virtual String cy() {
			if (this.formEntries.size() == 0) {
				return null;
			}
			OperatorForm jj = (OperatorForm) this.formEntries.@get(0);
			return this.fromFormCode(jj.cy());
		}

		public virtual OperatorForm zH() {
			if (formEntries.size() == 0) {
				return null;
			}
			return (OperatorForm) this.formEntries.@get(0);
		}

		private String fromFormCode( String E2 ) {
			if ("p".Equals(E2)) {
				return "prefix";
			}else if ("i".Equals(E2)) {
				return "infix";
			}else if ("o".Equals(E2)) {
				return "postfix";
			}else {
				return null;
			}
		}

		/// <summary>
		/// Applies the left spacing to every form, first adding a default form when the list is
		/// empty; qy, Iy and ty follow the same pattern.
		/// </summary>
		public virtual void ny( int H2 ) {
			if (formEntries.size() == 0) {
				OperatorForm jj = new OperatorForm();
				this.formEntries.@add(jj);
			}
			for (int i = 0; i < formEntries.size(); ++i) {
				OperatorForm jj = (OperatorForm) this.formEntries.@get(i);
				jj.ny(H2);
			}
		}

		public virtual void qy( int I2 ) {
			if (this.formEntries.size() == 0) {
				OperatorForm jj = new OperatorForm();
				this.formEntries.@add(jj);
			}
			for (int i = 0; i < this.formEntries.size(); ++i) {
				OperatorForm jj = (OperatorForm) this.formEntries.@get(i);
				jj.qy(I2);
			}
		}

		/// <summary>
		/// Only the exact, case-sensitive string "true" sets the flag; "True", null or anything
		/// else clears it. cI, dI, eI and fI work the same way.
		/// </summary>
		public virtual void bI( String F2 ) {
			flagBit1 = "true".Equals(F2);
		}

		public virtual void cI( String G2 ) {
			flagBit8 = "true".Equals(G2);
		}

		public virtual void Iy( String P2 ) {
			if (this.formEntries.size() == 0) {
				OperatorForm jj = new OperatorForm();
				this.formEntries.@add(jj);
			}
			for (int i = 0; i < this.formEntries.size(); ++i) {
				OperatorForm jj = (OperatorForm) this.formEntries.@get(i);
				jj.Iy("true".Equals(P2));
			}
		}

		public virtual void ty( String J2 ) {
			if (this.formEntries.size() == 0) {
				OperatorForm jj = new OperatorForm();
				this.formEntries.@add(jj);
			}
			for (int i = 0; i < this.formEntries.size(); ++i) {
				OperatorForm jj = (OperatorForm) this.formEntries.@get(i);
				jj.ty("true".Equals(J2));
			}
		}

		public virtual void dI( String K2 ) {
			flagBit16 = "true".Equals(K2);
		}

		public virtual void eI( String N2 ) {
			this.flagBit2 = "true".Equals(N2);
		}

		public virtual void fI( String O2 ) {
			this.flagBit4 = "true".Equals(O2);
		}

		public virtual String gI() {
			return operatorName;
		}

		public virtual void hI( String op ) {
			this.operatorName = op;
		}

		/// <summary>
		/// Returns the left spacing of the first form, or 5 when there are no forms, which matches
		/// OperatorForm's default; py does the same for right spacing.
		/// </summary>
		public virtual int my() {
			OperatorForm jj = this.zH();
			if (jj == null) {
				return 5;
			}
			return jj.my();
		}

		public virtual int py() {
			OperatorForm jj = this.zH();
			if (jj == null) {
				return 5;
			}
			return jj.py();
		}

		public virtual Boolean mH() {
			OperatorForm jj = this.zH();
			if (jj == null) {
				return false;
			}
			return jj.mH();
		}

		public virtual Boolean iI() {
			return extraFlag1;
		}

		public virtual void jI( Boolean k7 ) {
			extraFlag1 = k7;
		}
	}
}
