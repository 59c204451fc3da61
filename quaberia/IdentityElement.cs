/*
 * Build replaces the node with a new OpenMathSymbol, made from zD(), with cd fns1 and name
 * identity.
 */
namespace quaberia
{
	public class IdentityElement : CSymbolElement
	{
		public IdentityElement(FormulaSettings document) : base(document)
		{
		}

		public override void Build()
		{
			OpenMathSymbol attr = new OpenMathSymbol(zD());
			attr.SetCd("fns1");
			attr.SetName("identity");
			SetNode(attr);
		}
	}
}
