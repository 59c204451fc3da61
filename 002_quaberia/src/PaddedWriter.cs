namespace quaberia
{
	/// <summary>
	/// Adds nothing to DM; it exists as a distinct type.
	/// </summary>
	public class PaddedWriter : RowWriter
	{
	}
	
}
