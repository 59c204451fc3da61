namespace quaberia
{
	/// <summary>
	/// Writer of gt (relation1): the arguments joined by "&gt;",
	/// escaped because the output is markup.
	/// </summary>
	public class GreaterThanWriter : OpenMathWriter
	{
		public override string toMathML(TJ format)
		{
			AQ output = new AQ("");
			for (int i = 0; i < getArguments().size(); i++)
			{
				if (i > 0)
				{
					output.append(WJ.rL(format.pK(1)) + "<mo>&gt;</mo" + WJ.sL(">", format));
				}
				OpenMathWriter child = (OpenMathWriter)getArguments().@get(i);
				output.append(child.toMathML(format.pK(1)));
			}
			return wrapInRow(output.ex(), format);
		}
	}
}
