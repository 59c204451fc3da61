namespace quaberia
{
	/// <summary>
	/// The writer of a line of a row (NA): the elements of the line in
	/// order.
	/// </summary>
	public class LineWriter : RowWriter
	{
	}
}
