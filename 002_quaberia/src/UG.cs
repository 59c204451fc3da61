namespace quaberia
{
	/// <summary>
	/// Every key gives a TG that keeps the key; no key is rejected.
	/// </summary>
	public class UG
	{
		public static OpenMathWriter pD(string key)
		{
			return new SetNameWriter(key);
		}
	}
	
}
