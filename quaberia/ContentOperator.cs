/// <summary>
/// ●総和記号
/// </summary>
namespace quaberia
{
	public class ContentOperator : ApplicationBase
	{

		public ContentOperator(FormulaSettings sX) : base(sX)
		{
		}

		/// <summary>
		/// Without an override, the operator is taken as the arith1 sum symbol.
		/// </summary>
		public override void Build()
		{
			hF("arith1", "sum");
		}

	}
}
