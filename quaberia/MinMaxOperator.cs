/*
 * Stores a symbol name at construction and, in Build, passes it to hF together with "minmax1".
 */
namespace quaberia
{

	public class MinMaxOperator : ContentOperator
	{
		private string symbolName;

		public MinMaxOperator(FormulaSettings settings, string symbolName) : base(settings)
		{
			this.symbolName = symbolName;
		}

		public override void Build()
		{
			hF("minmax1", symbolName);
		}
	}

}
