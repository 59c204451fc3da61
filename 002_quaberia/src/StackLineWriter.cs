namespace quaberia
{
	/// <summary>
	/// Adds nothing to KL.
	/// </summary>
	public class StackLineWriter : ElementWriter
	{
	}
}
