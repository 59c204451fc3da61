/// <summary>
/// ●総乗記号
/// </summary>
namespace quaberia
{
	/// <summary>
	/// Product operator: inherits from ContentOperator but builds arith1 "product".
	/// </summary>
	public class ProductOperator : ContentOperator
	{

		public ProductOperator(FormulaSettings sX) : base(sX)
		{
		}

		public override void Build()
		{
			hF("arith1", "product");
		}

	}
}
