namespace quaberia
{

	/// <summary>
	/// Adds nothing of its own; all behaviour comes from RowWriter.
	/// </summary>
	public class EncloseWriter : RowWriter
	{
	}

}
