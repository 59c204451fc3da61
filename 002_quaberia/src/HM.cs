namespace quaberia
{
	/// <summary>
	/// HM adds nothing to DM except a constructor with no parameters.
	/// </summary>
	public class HM : DM
	{
		public HM()
		{
			return ;
		}
	}
}
