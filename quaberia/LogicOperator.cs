namespace quaberia
{
	/// <summary>
	/// This is a utility class which perfoms parsed MathML to CMML conversions
	/// </summary>
	public class LogicOperator : ContentOperator
	{
		private string text;

		public LogicOperator(FormulaSettings sX, string e6) : base(sX)
		{
			text = e6;
		}

		public override void Build()
		{
			hF("logic1", text);
		}
	}

}
