/*
 * The whole structure is written whatever the argument count, so no arguments give an empty
 * mfenced after σ². Each argument renders with format.qK(2, false), in argument order.
 */
namespace quaberia
{
	/// <summary>
	/// Outputs sigma squared applied to its children, wrapped in mfenced.
	/// </summary>
	public class VarianceWriter:OpenMathWriter
	{
		public override string toMathML(TJ format)
		{
			AQ sb = new AQ("");
			sb.append(WJ.rL(format) + "<mrow" + WJ.sL(">", format));
			sb.append(WJ.rL(format.pK(1)) + "<msup" + WJ.sL(">", format));
			sb.append(WJ.rL(format.pK(2)) + "<mo>&#x3c3;</mo" + WJ.sL(">", format));
			sb.append(WJ.rL(format.pK(2)) + "<mn>2</mn" + WJ.sL(">", format));
			sb.append(WJ.rL(format.pK(1)) + "</msup" + WJ.sL(">", format));
			// &#x2061; is the invisible function-application character, which ties σ² to the
			// fenced arguments that follow.
			sb.append(WJ.rL(format.pK(1)) + "<mo>&#x2061;</mo" + WJ.sL(">", format));
			sb.append(WJ.rL(format.pK(1)) + "<mfenced" + WJ.sL(">", format));
			for (int i = 0; i < getArguments().size(); i++)
			{
				OpenMathWriter child = (OpenMathWriter) getArguments().@get(i);
				sb.append(child.toMathML(format.qK(2, false)));
			}
			sb.append(WJ.rL(format) + "</mfenced" + WJ.sL(">", format));
			sb.append(WJ.rL(format) + "</mrow" + WJ.sL(">", format));
			return sb.ex();
		}
	}
}
