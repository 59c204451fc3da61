namespace quaberia
{

	/// <summary>
	/// Adds nothing of its own; all behaviour comes from DM.
	/// </summary>
	public class EncloseWriter : RowWriter
	{
	}

}
