namespace quaberia {
	/// <summary>
	/// Rewrites this node as a limit over a lambda. An interval child takes priority over a
	/// condition child, and with neither present no output is set.
	/// </summary>
	public class II : HI {

		public II(QJ sX) : base(sX) {
		}

		public override void qE() {
            FI fi = null;
            CI ci = null;
            // The last matching child of each kind wins when several are present.
            for (int ind = 0; ind < this.dF().Eba(); ind++) {
                UH uh = (UH) this.dF().@get(ind);
                if (uh is FI ) {
                    fi = (FI) uh;
                }
                if (uh is CI ) {
                    ci = (CI) uh;
                }
            }
            if (fi != null) {
                LH lh = (LH) this.bF().@get(0);
                AJ aj2 = new AJ(this.zD());
                this.wE(aj2);
                GJ gj = new GJ(this.zD());
                aj2.yG(gj);
                gj.yF("limit1");
                gj.aG("limit");
                AJ aj3 = new AJ(this.zD());
                // The same element is added twice, so the domain element appears twice among the
                // arguments.
                aj2.sv(aj3);
                aj2.sv(aj3);
                GJ gj2 = new GJ(this.zD());
                aj3.yG(gj2);
                gj2.yF("interval1");
                gj2.aG("integer_interval");
                aj3.sv(fi.uv());
                AJ aj4 = new AJ(this.zD());
                aj2.sv(aj4);
                GJ gj3 = new GJ(this.zD());
                aj4.yG(gj3);
                gj3.yF("fns1");
                gj3.aG("lambda");
                aj4.sv(lh.uv());
                aj4.sv(this.kF().uv());
                // aj2 is passed to wE before it is filled and closed, so the filling relies on wE
                // keeping the reference.
                aj2.zG();
            } else if (ci != null) {
                LH lh = (LH) this.bF().@get(0);
                AJ aj2 = new AJ(this.zD());
                this.wE(aj2);
                GJ gj = new GJ(this.zD());
                aj2.yG(gj);
                gj.yF("limit1");
                gj.aG("limit");
                AJ aj3 = new AJ(this.zD());
                aj2.sv(aj3);
                aj2.sv(aj3); 
                GJ gj2 = new GJ(this.zD());
                aj3.yG(gj2);
                gj2.yF("fns1");
                gj2.aG("condition");
                aj3.sv(ci.uv());
                AJ aj4 = new AJ(this.zD());
                aj2.sv(aj4);
                GJ gj3 = new GJ(this.zD());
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
