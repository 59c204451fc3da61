namespace quaberia
{
	/// <summary>
	/// The LaTeX writer of mstack: the rows of the stack in order.
	/// </summary>
	public class StackWriter : ElementWriter
	{
	}
}
