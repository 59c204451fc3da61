namespace quaberia
{
	public class TextTokenWriter : TokenWriter
	{
		public override string parseMath(MathMLElement element, int level, CN context)
		{
		// The element's getValue() text goes to oP at the same level.
		TextElement gn = (TextElement) element;
		return TextRun(gn.kq(), level, context);
		}
	}

}
