/*
 * Build stores a bare fns1 inverse symbol as this element's node, not wrapped in an application.
 */
using System.Windows.Forms;

namespace quaberia {
	public class InverseElement : CSymbolElement {

		public InverseElement(FormulaSettings sX) : base(sX) {
		}

		public override void Build() {
			OpenMathSymbol gj = new OpenMathSymbol(this.zD());
			gj.SetCd("fns1");
			gj.SetName("inverse");
			this.SetNode(gj);
		}
		
	}
}
