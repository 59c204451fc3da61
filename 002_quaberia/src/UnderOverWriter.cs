namespace quaberia
{
	/// <summary>
	/// ZM adds nothing to KL except a constructor with no parameters.
	/// </summary>
	public class UnderOverWriter:ElementWriter
	{
		public UnderOverWriter()
		{
			return ;
		}
	}
}
