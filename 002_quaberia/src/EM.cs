namespace quaberia
{
	/// <summary>
	/// Stand-in for the missing writer of a line of a row (NA): the elements of the line in
	/// order.
	/// </summary>
	public class EM : DM
	{
	}
}
