namespace quaberia
{
	/// <summary>
	/// OverWriter adds nothing to ElementWriter except a constructor with no parameters.
	/// </summary>
	public class OverWriter:ElementWriter
	{
		public OverWriter()
		{
			return ;
		}
	}
}
