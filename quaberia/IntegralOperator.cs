namespace quaberia
{

	/// <summary>
	/// Registers the "int" entry under "calculus1" in Build.
	/// </summary>
	public class IntegralOperator : ContentOperator
	{

		public IntegralOperator(FormulaSettings parser) : base(parser)
		{
		}

		public override void Build()
		{
			hF("calculus1", "int");
		}
	}

}
