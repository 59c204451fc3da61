namespace quaberia
{

	/// <summary>
	/// Adds nothing of its own; all behaviour comes from KL.
	/// </summary>
	public class BM : ElementWriter
	{
	}

}
