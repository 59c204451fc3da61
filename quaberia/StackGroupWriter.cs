namespace quaberia
{
	/// <summary>
	/// Adds nothing to ElementWriter; it exists as a distinct type.
	/// </summary>
	public class StackGroupWriter : ElementWriter
	{
	}
	
}
