/*
 * Renders the arguments as a single-column table in parentheses: each argument gets its own mtr
 * and mtd, in order, inside an mtable within an mrow.
 */
namespace quaberia
{
	public class VectorWriter : OpenMathWriter
	{
		public override string toMathML(TJ format)
		{
			AQ result = new AQ("");
			result.append(WJ.rL(format) + "<mrow" + WJ.sL(">", format));
			result.append(WJ.rL(format.pK(1)) + "<mo>(</mo" + WJ.sL(">", format));
			result.append(WJ.rL(format.pK(1)) + "<mtable" + WJ.sL(">", format));
			// One row per argument, e.g. three arguments give a 3-by-1 column; with none, the
			// parentheses and an empty mtable are still written.
			for (int i = 0; i < getArguments().size(); i++)
			{
				result.append(WJ.rL(format.pK(2)) + "<mtr" + WJ.sL(">", format));
				result.append(WJ.rL(format.pK(3)) + "<mtd" + WJ.sL(">", format));
				OpenMathWriter child = (OpenMathWriter)getArguments().@get(i);
				result.append(child.toMathML(format.qK(4, false)));
				result.append(WJ.rL(format.pK(3)) + "</mtd" + WJ.sL(">", format));
				result.append(WJ.rL(format.pK(2)) + "</mtr" + WJ.sL(">", format));
			}
			result.append(WJ.rL(format.pK(1)) + "</mtable" + WJ.sL(">", format));
			result.append(WJ.rL(format.pK(1)) + "<mo>)</mo" + WJ.sL(">", format));
			result.append(WJ.rL(format) + "</mrow" + WJ.sL(">", format));
			return result.ex();
		}
	}
	
}
