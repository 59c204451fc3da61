namespace quaberia
{
	/// <summary>
	/// Maps relation keys to their node types. Unknown keys get a plain LC.
	/// </summary>
	public class SF
	{
		public static OpenMathWriter pD(string key)
		{
			if (key.Equals("eq"))
			{
				return new MF();
			}
			if (key.Equals("lt"))
			{
				return new QF();
			}
			if (key.Equals("gt"))
			{
				return new OF();
			}
			if (key.Equals("neq"))
			{
				return new RF();
			}
			if (key.Equals("leq"))
			{
				return new PF();
			}
			if (key.Equals("geq"))
			{
				return new NF();
			}
			if (key.Equals("approx"))
			{
				return new LF();
			}
			return new OpenMathWriter();
		}
	}
}
