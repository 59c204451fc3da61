namespace quaberia
{
	/// <summary>
	/// The merror element: an inferred row, shown in the error colour that A
	/// sets on it (MErrorBox lays it out).
	/// </summary>
	public class ErrorElement : RowElement
	{
		public ErrorElement(IMathMLNode parent) : base(parent)
		{
		}
	}
}
