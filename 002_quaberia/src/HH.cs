using System.Windows.Forms;

namespace quaberia {
	/// <summary>
	/// Builds a function application from the first child; every later child becomes an argument.
	/// </summary>
	public class HH : BI {

		public HH(QJ sX) : base(sX) {
		}

		public override void qE() {
            this.fF(1);
            AJ aj = new AJ(this.zD());
            UH uh = (UH) this.us().@get(0);
            // A nested HI is first given this node's context and evaluated, so that its output can
            // act as the head.
            if (uh is HI ) {
                HI hi = (HI) uh;
                hi.aF(this.bF(), this.dF(), this.kF(), this.tD());
                hi.qE();
                FJ fj = hi.uv();
                // Only a GJ result can be a head; any other result replaces this node's output
                // outright and drops the remaining children.
                if (fj is GJ ) {
                    GJ gj = (GJ) fj;
                    aj.yG(gj);
                    for (int i = 1; i < this.us().Eba(); ++i) {
                        UH uh2 = (UH) this.us().@get(i);
                        aj.sv(uh2.uv());
                    }
                    aj.zG();
                    this.wE(aj);
                } else {
                    this.wE(fj);
                }
            } else if (uh is XI ) {
                XI xi = (XI) uh;
                GJ gj = (GJ) xi.uv();
                aj.yG(gj);
                for (int j = 1; j < this.us().Eba(); ++j) {
                    UH uh3 = (UH) this.us().@get(j);
                    aj.sv(uh3.uv());
                }
                aj.zG();
                this.wE(aj);
            } else if (uh is HH ) {
                GJ gj = new GJ(this.zD());
                gj.yF("no");
                gj.aG("applyfunction");
                aj.yG(gj);
                for (int k = 0; k < this.us().Eba(); ++k) {
                    UH uh4 = (UH) this.us().@get(k);
                    aj.sv(uh4.uv());
                }
                aj.zG();
                this.wE(aj);
            } else if (uh is SH ) {
                GJ gj = new GJ(this.zD());
                gj.yF("no");
                gj.aG("applyfunction");

                aj.yG(gj);
                for (int l = 0; l < this.us().Eba(); ++l) {
                    UH uh5 = (UH) this.us().@get(l);
                    aj.sv(uh5.uv());
                }
                aj.zG();
                this.wE(aj);
            } else {
                // In the fallback, the arguments are appended directly onto the first child's own
                // output.
                FJ fj = uh.uv();
                for (int m = 1; m < this.us().Eba(); ++m) {
                    UH uh6 = (UH) this.us().@get(m);
                    fj.sv(uh6.uv());
                }
                this.wE(fj);
            }

		}
	}
}
