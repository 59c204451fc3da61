namespace quaberia
{
	/// <summary>
	/// Every key gives a SetNameWriter that keeps the key; no key is rejected.
	/// </summary>
	public class Setname1Writers
	{
		public static OpenMathWriter ForName(string key)
		{
			return new SetNameWriter(key);
		}
	}
	
}
