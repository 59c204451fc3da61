using quaberia;

namespace quaberia
{
	/// <summary>
	/// The SUM class means symbol of Summation.
	/// </summary>
	public class SumOperator : ContentOperator
	{
		/// <summary>
		/// Constructs a SUM object.
		/// </summary>
		/// <param name="sX">   a THT object to be possessed. </param>
		public SumOperator(FormulaSettings sX) : base(sX)
		{
		}

		public override void Build()
		{
			// Written as the sum symbol from the arith1 content dictionary.
			hF("arith1","sum");
		}
	}
}
