namespace quaberia
{
	/// <summary>
	/// Maps relation keys to their node types. Unknown keys get a plain OpenMathWriter.
	/// </summary>
	public class Relation1Writers
	{
		public static OpenMathWriter ForName(string key)
		{
			if (key.Equals("eq"))
			{
				return new EqualWriter();
			}
			if (key.Equals("lt"))
			{
				return new LessThanWriter();
			}
			if (key.Equals("gt"))
			{
				return new GreaterThanWriter();
			}
			if (key.Equals("neq"))
			{
				return new NotEqualWriter();
			}
			if (key.Equals("leq"))
			{
				return new LessOrEqualWriter();
			}
			if (key.Equals("geq"))
			{
				return new GreaterOrEqualWriter();
			}
			if (key.Equals("approx"))
			{
				return new ApproxWriter();
			}
			return new OpenMathWriter();
		}
	}
}
