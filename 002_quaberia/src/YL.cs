namespace quaberia
{
	/// <summary>
	/// YL adds nothing to KL except a constructor with no parameters.
	/// </summary>
	public class YL:KL
	{
		public YL()
		{
			return ;
		}
	}
}
