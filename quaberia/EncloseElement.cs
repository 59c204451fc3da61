using System;
using System.Windows.Forms;

namespace quaberia {
	/// <summary>
	/// Holds four text values and does nothing else with them; the base RowElement does any work.
	/// </summary>
	public class EncloseElement : RowElement {

		private String firstValue;

		private String secondValue;

		private String thirdValue;

		private String fourthValue;

		public EncloseElement(IMathMLNode yZ) : base(yZ) {
		}

		public virtual String fx() {
			return this.firstValue;
		}

		public virtual void gx( String H1 ) {
			this.firstValue = H1;
		}

		public virtual String Zv() {
			return this.secondValue;
		}

		public virtual void aw( String OZ ) {
			this.secondValue = OZ;
		}

		public virtual String fw() {
			return this.thirdValue;
		}

		public virtual void gw( String RZ ) {
			this.thirdValue = RZ;
		}

		public virtual String hx() {
			return this.fourthValue;
		}

		public virtual void ix( String I1 ) {
			this.fourthValue = I1;
		}
        
    }
}
