namespace quaberia
{
	/// <summary>
	/// The writer of the inferred rows (mrow and the elements that hold
	/// one): it writes the lines of the row, each through its own writer; the kinds of row
	/// (phantom, style, square root ...) derive from it.
	/// </summary>
	public class RowWriter : ElementWriter
	{
	}
}
