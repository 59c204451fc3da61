using System.Windows.Forms;

namespace quaberia {
	/// <summary>
	/// Emits only the inverse symbol; the enclosing application supplies the argument.
	/// </summary>
	public class InverseElement : CSymbolElement {

		public InverseElement(QJ sX) : base(sX) {
		}

		public override void qE() {
			OpenMathSymbol gj = new OpenMathSymbol(this.zD());
			gj.yF("fns1");
			gj.aG("inverse");
			this.wE(gj);
		}
		
	}
}
