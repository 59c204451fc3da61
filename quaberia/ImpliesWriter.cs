/*
 * Puts a U+21D2 operator between consecutive arguments, none before the first, and passes the
 * joined sequence to wrapInRow.
 */
namespace quaberia
{
	public class ImpliesWriter : OpenMathWriter
	{
		public override string toMathML(TJ format)
		{
			AQ result = new AQ("");
			for (int i = 0; i < getArguments().size(); i++)
			{
				if (i > 0)
				{
					result.append(WJ.rL(format.pK(1)) + "<mo>&#x21d2;</mo" + WJ.sL(">", format));
				}
				OpenMathWriter child = (OpenMathWriter)getArguments().@get(i);
				result.append(child.toMathML(format.qK(1, true)));
			}
			return wrapInRow(result.ex(), format);
		}
	}
	
}
