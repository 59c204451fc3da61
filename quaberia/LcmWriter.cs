/*
 * Writes an mrow holding the text lcm and then an mfenced with every argument's MathML in order;
 * the mrow and fence are written even with no arguments.
 */
namespace quaberia
{
	public class LcmWriter : OpenMathWriter
	{
		public override string toMathML(TJ format)
		{
			AQ result = new AQ("");
			result.append(WJ.rL(format) + "<mrow" + WJ.sL(">", format));
			result.append(WJ.rL(format.pK(1)) + "<mtext>lcm</mtext" + WJ.sL(">", format));
			result.append(WJ.rL(format.pK(1)) + "<mfenced" + WJ.sL(">", format));
			for (int i = 0; i < getArguments().size(); i++)
			{
				OpenMathWriter child = (OpenMathWriter)getArguments().@get(i);
				// No separators are written here, so mfenced's default commas apply.
				result.append(child.toMathML(format.qK(2, false)));
			}
			result.append(WJ.rL(format.pK(1)) + "</mfenced" + WJ.sL(">", format));
			result.append(WJ.rL(format) + "</mrow" + WJ.sL(">", format));
			return result.ex();
		}
	}
	
}
