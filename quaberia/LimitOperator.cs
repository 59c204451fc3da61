/*
 * Builds an OpenMath tree for a limit. Build scans the items of dF() for a LowLimitElement and a
 * ConditionElement. It then makes a limit1/limit application, stores it with SetNode, and attaches
 * its parts: a wrapper around the low limit (interval1/integer_interval) or the condition
 * (fns1/condition), and an fns1/lambda over the first entry of bF() and kF()'s node. With neither
 * found, no node is set.
 */
namespace quaberia {
	public class LimitOperator : ContentOperator {

		public LimitOperator(FormulaSettings sX) : base(sX) {
		}

		public override void Build() {
            LowLimitElement fi = null;
            ConditionElement ci = null;
            // When several items match, later ones overwrite earlier ones, so the last
            // LowLimitElement and the last ConditionElement are kept.
            for (int ind = 0; ind < this.dF().size(); ind++) {
                ContentElement uh = (ContentElement) this.dF().@get(ind);
                if (uh is LowLimitElement ) {
                    fi = (LowLimitElement) uh;
                }
                if (uh is ConditionElement ) {
                    ci = (ConditionElement) uh;
                }
            }
            // A low limit takes precedence: the condition is used only when no LowLimitElement was
            // found.
            if (fi != null) {
                // The first entry of bF() is cast, so it must be a BoundVariableElement.
                BoundVariableElement lh = (BoundVariableElement) this.bF().@get(0);
                OpenMathApplication aj2 = new OpenMathApplication(this.zD());
                this.SetNode(aj2);
                OpenMathSymbol gj = new OpenMathSymbol(this.zD());
                aj2.SetSymbol(gj);
                gj.SetCd("limit1");
                gj.SetName("limit");
                OpenMathApplication aj3 = new OpenMathApplication(this.zD());
                aj2.AddChild(aj3);
                aj2.AddChild(aj3);
                OpenMathSymbol gj2 = new OpenMathSymbol(this.zD());
                aj3.SetSymbol(gj2);
                gj2.SetCd("interval1");
                gj2.SetName("integer_interval");
                aj3.AddChild(fi.GetNode());
                OpenMathApplication aj4 = new OpenMathApplication(this.zD());
                aj2.AddChild(aj4);
                OpenMathSymbol gj3 = new OpenMathSymbol(this.zD());
                aj4.SetSymbol(gj3);
                gj3.SetCd("fns1");
                gj3.SetName("lambda");
                aj4.AddChild(lh.GetNode());
                aj4.AddChild(this.kF().GetNode());
                // Build runs on the outer application only after all its parts are attached.
                aj2.Build();
            } else if (ci != null) {
                // Same tree as above, with the condition wrapped as fns1/condition in place of the
                // interval.
                BoundVariableElement lh = (BoundVariableElement) this.bF().@get(0);
                OpenMathApplication aj2 = new OpenMathApplication(this.zD());
                this.SetNode(aj2);
                OpenMathSymbol gj = new OpenMathSymbol(this.zD());
                aj2.SetSymbol(gj);
                gj.SetCd("limit1");
                gj.SetName("limit");
                OpenMathApplication aj3 = new OpenMathApplication(this.zD());
                aj2.AddChild(aj3);
                aj2.AddChild(aj3); 
                OpenMathSymbol gj2 = new OpenMathSymbol(this.zD());
                aj3.SetSymbol(gj2);
                gj2.SetCd("fns1");
                gj2.SetName("condition");
                aj3.AddChild(ci.GetNode());
                OpenMathApplication aj4 = new OpenMathApplication(this.zD());
                aj2.AddChild(aj4);
                OpenMathSymbol gj3 = new OpenMathSymbol(this.zD());
                aj4.SetSymbol(gj3);
                gj3.SetCd("fns1");
                gj3.SetName("lambda");
                aj4.AddChild(lh.GetNode());
                aj4.AddChild(this.kF().GetNode());
                aj2.Build();
            }
        }
	}
}
