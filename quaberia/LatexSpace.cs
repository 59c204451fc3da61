namespace quaberia
{
	/// <summary>
	/// The LaTeX space element: a named space (\quad, \, ...) becomes an
	/// mspace of its width, and \newline a forced line break. In a matrix it separates rows.
	/// </summary>
	public class LatexSpace : LatexBlock
	{
		private string width;

		private bool newline;

		public LatexSpace(string width, bool newline) : base("mspace")
		{
			this.width = width;
			this.newline = newline;
		}

		public override string ToMathML(int level)
		{
			if (newline)
			{
				return fw(level) + "<mspace linebreak='newline'></mspace>\n";
			}
			return fw(level) + "<mspace width='" + width + "'></mspace>\n";
		}
	}
}
