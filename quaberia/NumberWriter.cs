namespace quaberia
{
	/// <summary>
	/// The writer of mn: in LaTeX its digits (as the other tokens, TokenWriter), in
	/// Office math a text run.
	/// </summary>
	public class NumberWriter : TokenWriter
	{
		public override string parseMath(MathMLElement node, int level, CN settings)
		{
			TokenElement number = (TokenElement)node;
			return TextRun(number.kq(), level, settings);
		}
	}
}
