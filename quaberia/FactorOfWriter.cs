/*
 * Renders a divisibility relation as an mrow holding the first argument, a vertical bar operator
 * and the second argument. Output appears only with exactly two arguments; otherwise the result is
 * empty.
 */
using System.Text;

namespace quaberia
{
	public class FactorOfWriter : OpenMathWriter
	{
		public override string toMathML(TJ context)
		{
			StringBuilder sb = new StringBuilder("");
			if (getArguments().size() == 2)
			{
				sb.Append(WJ.rL(context) + "<mrow" + WJ.sL(">", context));
				OpenMathWriter mf = (OpenMathWriter) getArguments().get(0);
				sb.Append(mf.toMathML(context.qK(1, true)));
				sb.Append(WJ.rL(context.pK(1)) + "<mo>|</mo" + WJ.sL(">", context));
				OpenMathWriter mf2 = (OpenMathWriter) getArguments().get(1);
				sb.Append(mf2.toMathML(context.qK(1, true)));
				sb.Append(WJ.rL(context) + "</mrow" + WJ.sL(">", context));
			}
			return sb.ToString();
		}
	}

}
