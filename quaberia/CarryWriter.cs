namespace quaberia
{
	/// <summary>
	/// CarryWriter adds nothing to RowWriter except a constructor with no parameters.
	/// </summary>
	public class CarryWriter : RowWriter
	{
		public CarryWriter()
		{
			return ;
		}
	}
}
