namespace quaberia {
	/// <summary>
	/// Rewrites this node as a limit over a lambda. An interval child takes priority over a
	/// condition child, and with neither present no output is set.
	/// </summary>
	public class LimitOperator : ContentOperator {

		public LimitOperator(QJ sX) : base(sX) {
		}

		public override void qE() {
            LowLimitElement fi = null;
            ConditionElement ci = null;
            // The last matching child of each kind wins when several are present.
            for (int ind = 0; ind < this.dF().Eba(); ind++) {
                ContentElement uh = (ContentElement) this.dF().@get(ind);
                if (uh is LowLimitElement ) {
                    fi = (LowLimitElement) uh;
                }
                if (uh is ConditionElement ) {
                    ci = (ConditionElement) uh;
                }
            }
            if (fi != null) {
                BoundVariableElement lh = (BoundVariableElement) this.bF().@get(0);
                OpenMathApplication aj2 = new OpenMathApplication(this.zD());
                this.wE(aj2);
                OpenMathSymbol gj = new OpenMathSymbol(this.zD());
                aj2.yG(gj);
                gj.yF("limit1");
                gj.aG("limit");
                OpenMathApplication aj3 = new OpenMathApplication(this.zD());
                // The same element is added twice, so the domain element appears twice among the
                // arguments.
                aj2.sv(aj3);
                aj2.sv(aj3);
                OpenMathSymbol gj2 = new OpenMathSymbol(this.zD());
                aj3.yG(gj2);
                gj2.yF("interval1");
                gj2.aG("integer_interval");
                aj3.sv(fi.uv());
                OpenMathApplication aj4 = new OpenMathApplication(this.zD());
                aj2.sv(aj4);
                OpenMathSymbol gj3 = new OpenMathSymbol(this.zD());
                aj4.yG(gj3);
                gj3.yF("fns1");
                gj3.aG("lambda");
                aj4.sv(lh.uv());
                aj4.sv(this.kF().uv());
                // aj2 is passed to wE before it is filled and closed, so the filling relies on wE
                // keeping the reference.
                aj2.zG();
            } else if (ci != null) {
                BoundVariableElement lh = (BoundVariableElement) this.bF().@get(0);
                OpenMathApplication aj2 = new OpenMathApplication(this.zD());
                this.wE(aj2);
                OpenMathSymbol gj = new OpenMathSymbol(this.zD());
                aj2.yG(gj);
                gj.yF("limit1");
                gj.aG("limit");
                OpenMathApplication aj3 = new OpenMathApplication(this.zD());
                aj2.sv(aj3);
                aj2.sv(aj3); 
                OpenMathSymbol gj2 = new OpenMathSymbol(this.zD());
                aj3.yG(gj2);
                gj2.yF("fns1");
                gj2.aG("condition");
                aj3.sv(ci.uv());
                OpenMathApplication aj4 = new OpenMathApplication(this.zD());
                aj2.sv(aj4);
                OpenMathSymbol gj3 = new OpenMathSymbol(this.zD());
                aj4.yG(gj3);
                gj3.yF("fns1");
                gj3.aG("lambda");
                aj4.sv(lh.uv());
                aj4.sv(this.kF().uv());
                aj2.zG();
            }
        }
	}
}
