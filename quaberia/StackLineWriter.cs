namespace quaberia
{
	/// <summary>
	/// Adds nothing to ElementWriter.
	/// </summary>
	public class StackLineWriter : ElementWriter
	{
	}
}
