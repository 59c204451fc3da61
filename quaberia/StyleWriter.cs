namespace quaberia
{
	/// <summary>
	/// The Power class expresses the exponentiation in MathML3.
	/// </summary>
	public class StyleWriter : RowWriter
	{
	}
}
