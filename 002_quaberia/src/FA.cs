namespace quaberia
{
	/// <summary>
	/// Marker node type with no behaviour of its own.
	/// </summary>
	public class FA : Z
	{

		public FA(R owner) : base(owner)
		{
		}
	}

}
