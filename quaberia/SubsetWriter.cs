namespace quaberia
{
	/// <summary>
	/// Writer of subset (set1): the arguments joined by the
	/// subset-or-equal sign.
	/// </summary>
	public class SubsetWriter : OpenMathWriter
	{
		public override string toMathML(TJ format)
		{
			AQ output = new AQ("");
			for (int i = 0; i < getArguments().size(); i++)
			{
				if (i > 0)
				{
					output.append(WJ.rL(format.pK(1)) + "<mo>&#x2286;</mo" + WJ.sL(">", format));
				}
				OpenMathWriter child = (OpenMathWriter)getArguments().@get(i);
				output.append(child.toMathML(format.pK(1)));
			}
			return wrapInRow(output.ex(), format);
		}
	}
}
