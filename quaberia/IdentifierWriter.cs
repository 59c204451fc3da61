namespace quaberia
{

	/// <summary>
	/// Generates Office Math code from a MathML ms object.
	/// </summary>
	public class IdentifierWriter : TokenWriter
	{
		public override string parseMath(MathMLElement DX, int Q7, CN w9)
		{
			IdentifierElement element = (IdentifierElement)DX;
			return TextRun(element.kq(), Q7, w9);
		}
	}

}
