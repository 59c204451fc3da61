namespace quaberia
{
	/// <summary>
	/// Stand-in for the missing LaTeX writer of mstack: the rows of the stack in order.
	/// </summary>
	public class OM : KL
	{
	}
}
