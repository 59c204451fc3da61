using System.Windows.Forms;

namespace quaberia {
	/// <summary>
	/// Emits only the inverse symbol; the enclosing application supplies the argument.
	/// </summary>
	public class ZH : XI {

		public ZH(QJ sX) : base(sX) {
		}

		public override void qE() {
			GJ gj = new GJ(this.zD());
			gj.yF("fns1");
			gj.aG("inverse");
			this.wE(gj);
		}
		
	}
}
