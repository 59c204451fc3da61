namespace quaberia
{
	/// <summary>
	/// The writer factory of the OpenMath dictionary transc1: log, exp and
	/// logbase have writers of their own, every other function (ln, sin, arccos, sinh ...) is a
	/// named function application (NamedFunctionWriter).
	/// </summary>
	public class Transc1Writers
	{
		public static OpenMathWriter ForName(string name)
		{
			if (name.Equals("log"))
			{
				return new LogWriter();
			}
			if (name.Equals("exp"))
			{
				return new ExpWriter();
			}
			if (name.Equals("logbase"))
			{
				return new LogBaseWriter();
			}
			NamedFunctionWriter function = new NamedFunctionWriter();
			function.setName(name);
			return function;
		}
	}
}
