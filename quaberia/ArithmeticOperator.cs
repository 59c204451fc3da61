/*
 * Passes hF the arith1 dictionary and the operator name, which becomes unary_minus when minus has
 * a single child.
 */
using System;
using System.Windows.Forms;

namespace quaberia {
	public class ArithmeticOperator : ContentOperator {

		private String operatorName;

		public ArithmeticOperator(FormulaSettings sX, String e6) : base(sX) {
			this.operatorName = e6;
		}

		public override void Build() {
			if ("minus".Equals(this.operatorName) && this.us().size() == 1) {
				this.operatorName = ("unary_minus");
			}
			this.hF("arith1", this.operatorName);
		}
	}
}
