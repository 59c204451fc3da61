namespace quaberia
{
	/// <summary>
	/// ZM adds nothing to KL except a constructor with no parameters.
	/// </summary>
	public class ZM:KL
	{
		public ZM()
		{
			return ;
		}
	}
}
