namespace quaberia
{
	/// <summary>
	/// Returns a specific type for forall and exists, and a plain LC for any other name. A null
	/// name throws.
	/// </summary>
	public class KF
	{

		public static OpenMathWriter pD(string funcName)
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
