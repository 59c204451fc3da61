/*
 * Keeps one integer and four strings on a MathML element. Each value is read and written by its
 * own getter and setter, with no checks or conversions. Each setter pairs with the getter just
 * above it, so the pairings follow field order, not the alphabetical order of the names.
 */
using System;
using System.Windows.Forms;

namespace quaberia {
	/// <summary>
	/// Holds a number and four text values; ApplyContext adds nothing beyond base processing.
	/// </summary>
	public class StackLineElement : MathMLElement {

		/// <summary>
		/// Stays 0 until Iz sets it; no range is enforced.
		/// </summary>
		private int number;

		/// <summary>
		/// The four strings stay null until their setters run, and the setters accept null as
		/// readily as any other value.
		/// </summary>
		private String firstText;

		private String secondText;

		private String thirdText;

		private String fourthText;

		public StackLineElement(IMathMLNode yZ) : base(yZ) {
		}

		public override void ApplyContext( StyleContext dZ ) {

			base.ApplyContext(dZ);
		}

		public virtual int dv() {
			return this.number;
		}

		public virtual void Iz( int Q3 ) {
			this.number = Q3;
		}

		public virtual String Jz() {
			return this.firstText;
		}

		public virtual void Kz( String R3 ) {
			this.firstText = R3;
		}

		public virtual String Lz() {
			return this.secondText;
		}

		public virtual void Mz( String S3 ) {
			this.secondText = S3;
		}

		public virtual String Nz() {
			return this.thirdText;
		}

		public virtual void Oz( String T3 ) {
			this.thirdText = T3;
		}

		public virtual String Ez() {
			return this.fourthText;
		}

		public virtual void Fz( String K3 ) {
			this.fourthText = K3;
		}
	}
}
