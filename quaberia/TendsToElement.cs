using System;
using System.Windows.Forms;

namespace quaberia {
	/// <summary>
	/// Limit head whose placement is chosen by the position text; any value other than "above" or
	/// "below", null included, gives "limit".
	/// </summary>
	public class TendsToElement : ContentElement {

		private String position;

		public TendsToElement(FormulaSettings sX) : base(sX) {
		}

		public virtual String hE() {
			return this.position;
		}

		public virtual void iE( String FX ) {
			this.position = FX;
		}

		public override void Build() {
			OpenMathApplication aj = new OpenMathApplication(this.zD());
			OpenMathSymbol gj = new OpenMathSymbol(this.zD());
			aj.SetSymbol(gj);
			gj.SetCd("limit1");
			if ("above".Equals(this.position)) {
				gj.SetName("above");
			} else if ("below".Equals(this.position)) {
				gj.SetName("below");
			} else {
				gj.SetName("limit");
			}
			for (int i = 0; i < this.us().size(); ++i) {
				ContentElement uh = (ContentElement) this.us().@get(i);
				aj.AddChild(uh.GetNode());
			}
			aj.Build();
			this.SetNode(aj);
		}
	}
}
