/*
 * Build wraps the stored name in an OpenMathSymbol under content dictionary "setname1" and makes
 * it this element's node.
 */
namespace quaberia
{
	public class NumberSetElement : QualifierElement
	{
		private string key;
		public NumberSetElement(FormulaSettings settings, string name) : base(settings)
		{
			key = name;
		}
		public override void Build()
		{
			OpenMathSymbol symbol = new OpenMathSymbol(zD());
			symbol.SetCd("setname1");
			symbol.SetName(key);
			SetNode(symbol);
		}
	}
	
}
