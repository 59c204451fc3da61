/*
 * Superscript node: each ApplyContext takes its first two children as base and exponent, which
 * GetBase and GetSuperscript return, and shifts a non-accent exponent before the inherited pass;
 * the two extra strings are only stored and returned.
 */
using System;
using System.Windows.Forms;

namespace quaberia {
	public class SuperscriptElement : MathMLElement {

		private MathMLElement baseNode;

		private MathMLElement exp;

		private String firstText;

		private String secondText;

		public SuperscriptElement(IMathMLNode yZ) : base(yZ) {
		}

		public override void ApplyContext( StyleContext dZ ) {
			// Only this method sets the two fields, so GetBase and GetSuperscript return null
			// until ApplyContext has run once.
			this.baseNode = (MathMLElement) this.us().@get(0);
			this.exp = (MathMLElement) this.us().@get(1);
			// An exponent not yet flagged by IsAccent is given value 1 through SetScriptLevelShift before base processing
			// runs.
			if (!(this.exp.IsAccent())) {
				this. exp.SetScriptLevelShift(1);
			}

			base.ApplyContext(dZ);

		}

		public virtual MathMLElement GetBase() {
			return this.baseNode;
		}

		public virtual MathMLElement GetSuperscript() {
			return this.exp;
		}

		public virtual String jB() {
			return this.firstText;
		}

		public virtual void kB( String a5 ) {
			this.firstText = a5;
		}

		public virtual String jC() {
			return this.secondText;
		}

		public virtual void kC( String n5 ) {
			this.secondText = n5;
		}
	}
}
