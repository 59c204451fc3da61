namespace quaberia
{

	/// <summary>
	/// Adds nothing of its own; all behaviour comes from ElementWriter.
	/// </summary>
	public class BM : ElementWriter
	{
	}

}
