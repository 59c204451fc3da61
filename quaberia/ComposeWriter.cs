namespace quaberia
{
	/// <summary>
	/// Joins children with the composition operator U+2218 and lets wrapInRow wrap the sequence.
	/// </summary>
	public class ComposeWriter : OpenMathWriter
	{
		public override string toMathML(TJ format)
		{
			AQ result = new AQ("");
			for (int i = 0; i < getArguments().size(); i++)
			{
				if (i > 0)
				{
					result.append(WJ.rL(format.pK(1)) + "<mo>&#x2218;</mo" + WJ.sL(">", format));
				}
				OpenMathWriter child = (OpenMathWriter)getArguments().@get(i);
				result.append(child.toMathML(format.pK(1)));
			}
			return wrapInRow(result.ex(), format);
		}
	}
	
}
