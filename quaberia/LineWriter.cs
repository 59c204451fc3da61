namespace quaberia
{
	/// <summary>
	/// The writer of a line of a row (LineElement): the elements of the line in
	/// order.
	/// </summary>
	public class LineWriter : RowWriter
	{
	}
}
