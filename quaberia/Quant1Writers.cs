namespace quaberia
{
	/// <summary>
	/// Returns a specific type for forall and exists, and a plain OpenMathWriter for any other name. A null
	/// name throws.
	/// </summary>
	public class Quant1Writers
	{

		public static OpenMathWriter ForName(string funcName)
		{
			if (funcName.Equals("forall"))
			{
				return new ForAllWriter();
			}
			else if (funcName.Equals("exists"))
			{
				return new ExistsWriter();
			}
			return new OpenMathWriter();
		}
	}

}
