namespace quaberia
{
	/// <summary>
	/// The mspace element: width, height and depth as attribute texts (null
	/// when not set) plus the line-breaking attributes of X. MSpaceBox lays it out.
	/// </summary>
	public class SpaceElement : BreakableTokenElement
	{
		private string width;

		private string height;

		private string depth;

		public SpaceElement(IMathMLNode parent) : base(parent)
		{
		}

		public virtual string Ou()
		{
			return width;
		}

		public virtual void jw(string value)
		{
			width = value;
		}

		public virtual string Pu()
		{
			return height;
		}

		public virtual void kw(string value)
		{
			height = value;
		}

		public virtual string Xy()
		{
			return depth;
		}

		public virtual void Yy(string value)
		{
			depth = value;
		}

		/// <summary>
		/// Whether this space is a forced line break (linebreak="newline").
		/// </summary>
		public virtual bool qw()
		{
			return "newline".Equals(rw());
		}
	}
}
