/*
 * Builds an OpenMath symbol from a dictionary and a name that are fixed at construction.
 */
namespace quaberia
{
	public class KeyedSymbolElement : CSymbolElement
	{
		private string cd;
		private string key;

		public KeyedSymbolElement(FormulaSettings context, string _cd, string symbolKey) : base(context)
		{
			cd = _cd;
			key = symbolKey;
		}

		public override void Build()
		{
			OpenMathSymbol a = new OpenMathSymbol(zD());
			a.SetCd(cd);
			// Uses key, not GetLabel(0) as the base Build does.
			a.SetName(key);
			SetNode(a);
		}
	}

}
