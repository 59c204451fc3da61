namespace quaberia
{
	/// <summary>
	/// Adds nothing to RowWriter; it exists as a distinct type.
	/// </summary>
	public class PaddedWriter : RowWriter
	{
	}
	
}
