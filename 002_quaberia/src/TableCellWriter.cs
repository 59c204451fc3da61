namespace quaberia
{

	/// <summary>
	/// Adds nothing to DM; EN.zG sends EB elements here.
	/// </summary>
	public class TableCellWriter : RowWriter
	{

		public TableCellWriter()
		{
		}
	}
}
