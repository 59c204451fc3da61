namespace quaberia
{
	/// <summary>
	/// YL adds nothing to KL except a constructor with no parameters.
	/// </summary>
	public class OverWriter:ElementWriter
	{
		public OverWriter()
		{
			return ;
		}
	}
}
