namespace quaberia
{

	/// <summary>
	/// Adds nothing to RowWriter; LatexDispatcher.zG sends TableCellElement elements here.
	/// </summary>
	public class TableCellWriter : RowWriter
	{

		public TableCellWriter()
		{
		}
	}
}
