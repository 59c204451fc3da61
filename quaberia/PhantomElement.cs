namespace quaberia
{
	/// <summary>
	/// The mphantom element: an inferred row that takes its room in the
	/// layout (IO) but is not drawn.
	/// </summary>
	public class PhantomElement : RowElement
	{
		public PhantomElement(IMathMLNode parent) : base(parent)
		{
		}
	}
}
