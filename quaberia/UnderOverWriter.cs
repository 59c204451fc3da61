namespace quaberia
{
	/// <summary>
	/// UnderOverWriter adds nothing to ElementWriter except a constructor with no parameters.
	/// </summary>
	public class UnderOverWriter:ElementWriter
	{
		public UnderOverWriter()
		{
			return ;
		}
	}
}
