/*
 * Renders trunc applied to exactly one argument as an mrow holding mi trunc, the argument and
 * parentheses around it. With zero or several arguments, nothing is appended.
 */
namespace quaberia
{
	public class TruncWriter : OpenMathWriter
	{
		public override string toMathML(TJ context)
		{
			AQ buf = new AQ("");
			if (getArguments().size() == 1)
			{
				buf.append(WJ.rL(context) + "<mrow" + WJ.sL(">", context));
				buf.append(WJ.rL(context.pK(1)) + "<mi>trunc</mi" + WJ.sL(">", context));
				buf.append(WJ.rL(context.pK(1)) + "<mo>(</mo" + WJ.sL(">", context));
				OpenMathWriter y0 = (OpenMathWriter)getArguments().get(0);
				// The argument gets context.qK(1,false), while the tokens around it use
				// context.pK(1).
				buf.append(y0.toMathML(context.qK(1,false)));
				buf.append(WJ.rL(context.pK(1)) + "<mo>)</mo" + WJ.sL(">", context));
				buf.append(WJ.rL(context) + "</mrow" + WJ.sL(">", context));
			}
			return buf.ex();
		}
	}
}
