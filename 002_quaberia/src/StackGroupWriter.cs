namespace quaberia
{
	/// <summary>
	/// Adds nothing to KL; it exists as a distinct type.
	/// </summary>
	public class StackGroupWriter : ElementWriter
	{
	}
	
}
