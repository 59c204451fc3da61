namespace quaberia
{
	/// <summary>
	/// HM adds nothing to DM except a constructor with no parameters.
	/// </summary>
	public class CarryWriter : RowWriter
	{
		public CarryWriter()
		{
			return ;
		}
	}
}
