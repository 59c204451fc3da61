using System;
using System.Windows.Forms;

namespace quaberia {
	/// <summary>
	/// Limit head whose placement is chosen by the position text; any value other than "above" or
	/// "below", null included, gives "limit".
	/// </summary>
	public class TendsToElement : ContentElement {

		private String position;

		public TendsToElement(QJ sX) : base(sX) {
		}

		public virtual String hE() {
			return this.position;
		}

		public virtual void iE( String FX ) {
			this.position = FX;
		}

		public override void qE() {
			OpenMathApplication aj = new OpenMathApplication(this.zD());
			OpenMathSymbol gj = new OpenMathSymbol(this.zD());
			aj.yG(gj);
			gj.yF("limit1");
			if ("above".Equals(this.position)) {
				gj.aG("above");
			} else if ("below".Equals(this.position)) {
				gj.aG("below");
			} else {
				gj.aG("limit");
			}
			for (int i = 0; i < this.us().Eba(); ++i) {
				ContentElement uh = (ContentElement) this.us().@get(i);
				aj.sv(uh.uv());
			}
			aj.zG();
			this.wE(aj);
		}
	}
}
