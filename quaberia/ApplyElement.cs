/*
 * Builds the OpenMath node for an apply element from its children. Build first runs fF(1), so only
 * the child right after the head decides whether bound variables, qualifiers, a degree and the
 * body are gathered. The first child then picks the head: a ContentOperator is given those parts
 * and built, a CSymbolElement lends its symbol, a nested ApplyElement or ContentIdentifierElement
 * goes under an applyfunction symbol, and any other child's own node takes the rest. Each branch
 * ends with SetNode.
 */
using System.Windows.Forms;

namespace quaberia {
	public class ApplyElement : ApplicationBase {

		public ApplyElement(FormulaSettings sX) : base(sX) {
		}

		public override void Build() {
            // Must run before the head is handled, since it fills the lists that bF, dF, kF and tD
            // return for the ContentOperator branch.
            this.fF(1);
            OpenMathApplication aj = new OpenMathApplication(this.zD());
            ContentElement uh = (ContentElement) this.us().@get(0);
            // A nested ContentOperator is first given this node's context and evaluated, so that its output can
            // act as the head.
            if (uh is ContentOperator ) {
                ContentOperator hi = (ContentOperator) uh;
                hi.aF(this.bF(), this.dF(), this.kF(), this.tD());
                hi.Build();
                OpenMathNode fj = hi.GetNode();
                // Only a OpenMathSymbol result can be a head; any other result replaces this node's output
                // outright and drops the remaining children.
                if (fj is OpenMathSymbol ) {
                    OpenMathSymbol gj = (OpenMathSymbol) fj;
                    aj.SetSymbol(gj);
                    for (int i = 1; i < this.us().size(); ++i) {
                        ContentElement uh2 = (ContentElement) this.us().@get(i);
                        aj.AddChild(uh2.GetNode());
                    }
                    aj.Build();
                    this.SetNode(aj);
                } else {
                    this.SetNode(fj);
                }
            } else if (uh is CSymbolElement ) {
                CSymbolElement xi = (CSymbolElement) uh;
                // The cast requires a CSymbolElement's node to be an OpenMathSymbol.
                OpenMathSymbol gj = (OpenMathSymbol) xi.GetNode();
                aj.SetSymbol(gj);
                for (int j = 1; j < this.us().size(); ++j) {
                    ContentElement uh3 = (ContentElement) this.us().@get(j);
                    aj.AddChild(uh3.GetNode());
                }
                aj.Build();
                this.SetNode(aj);
            } else if (uh is ApplyElement ) {
                // Here the head is itself an argument, so the loop below starts at index 0:
                // children [f, x] give applyfunction(f, x) with cd "no".
                OpenMathSymbol gj = new OpenMathSymbol(this.zD());
                gj.SetCd("no");
                gj.SetName("applyfunction");
                aj.SetSymbol(gj);
                for (int k = 0; k < this.us().size(); ++k) {
                    ContentElement uh4 = (ContentElement) this.us().@get(k);
                    aj.AddChild(uh4.GetNode());
                }
                aj.Build();
                this.SetNode(aj);
            } else if (uh is ContentIdentifierElement ) {
                OpenMathSymbol gj = new OpenMathSymbol(this.zD());
                gj.SetCd("no");
                gj.SetName("applyfunction");

                aj.SetSymbol(gj);
                for (int l = 0; l < this.us().size(); ++l) {
                    ContentElement uh5 = (ContentElement) this.us().@get(l);
                    aj.AddChild(uh5.GetNode());
                }
                aj.Build();
                this.SetNode(aj);
            } else {
                // No application wrapper is used; the head's own node gains the other children and
                // becomes this element's output.
                OpenMathNode fj = uh.GetNode();
                for (int m = 1; m < this.us().size(); ++m) {
                    ContentElement uh6 = (ContentElement) this.us().@get(m);
                    fj.AddChild(uh6.GetNode());
                }
                this.SetNode(fj);
            }

		}
	}
}
