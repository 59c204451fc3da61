namespace quaberia
{
	/// <summary>
	/// The mphantom element: an inferred row that takes its room in the
	/// layout (IO) but is not drawn.
	/// </summary>
	public class JA : MA
	{
		public JA(R parent) : base(parent)
		{
		}
	}
}
