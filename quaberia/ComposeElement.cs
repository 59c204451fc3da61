/*
 * Builds a bare fns1 compose symbol as its node, with no application, so this Build attaches no
 * children.
 */
namespace quaberia
{
	public class ComposeElement : CSymbolElement
	{
		public ComposeElement(FormulaSettings settings) : base(settings)
		{
		}

		public override void Build()
		{
			OpenMathSymbol node = new OpenMathSymbol(zD());
			node.SetCd("fns1");
			node.SetName("compose");
			SetNode(node);
		}
	}

}
