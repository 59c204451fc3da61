/*
 * Joins the arguments with plus operators and hands the sequence to wrapInRow, so a, b, c gives a
 * + b + c.
 */
namespace quaberia
{
	public class PlusWriter : OpenMathWriter
	{
		public override string toMathML(TJ options)
		{
			AQ builder = new AQ("");
			for (int i = 0; i < getArguments().size(); i++)
			{
				if (i > 0)
				{
					builder.append(WJ.rL(options.pK(1)) + "<mo>+</mo" + WJ.sL(">", options));
				}
				OpenMathWriter child = (OpenMathWriter)getArguments().@get(i);
				builder.append(child.toMathML(options.pK(1)));
			}
			return wrapInRow(builder.ex(), options);
		}
	}

}
