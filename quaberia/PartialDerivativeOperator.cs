/*
 * Represents partial differentiation by handing the OpenMath pair calculus1/partialdiff to hF in
 * Build.
 */
namespace quaberia
{

	public class PartialDerivativeOperator : ContentOperator
	{
		public PartialDerivativeOperator(FormulaSettings context) : base(context)
		{
		}

		public override void Build()
		{
			hF("calculus1", "partialdiff");
		}

	}

}
