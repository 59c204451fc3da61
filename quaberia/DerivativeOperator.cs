/*
 * Operator element whose Build passes calculus1 and diff to hF instead of the sum default.
 */
namespace quaberia
{

	public class DerivativeOperator : ContentOperator
	{
		public DerivativeOperator(FormulaSettings settings) : base(settings)
		{
		}

		public override void Build()
		{
			hF("calculus1", "diff");
		}
	}

}
