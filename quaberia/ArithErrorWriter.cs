/*
 * Renders an arithmetic error as a MathML merror element. Its text comes from the first argument.
 * When further arguments exist, a colon follows, then each remaining argument rendered with
 * context.pK(2).
 */
using System.Text;

namespace quaberia
{
	public class ArithErrorWriter : OpenMathWriter
	{
		public override string toMathML(TJ context)
		{
			OpenMathWriter mf = (OpenMathWriter) getArguments().get(0);
			StringBuilder sb = new StringBuilder("");
			sb.Append(WJ.rL(context.pK(1)) + "<merror" + WJ.sL(">", context));
			sb.Append(WJ.rL(context.pK(2)) + "<mtext>" + mf.getText() + "</mtext" + WJ.sL(">", context));
			// With only the first argument, no colon separator is emitted.
			if (getArguments().size() > 1)
			{
				sb.Append(WJ.rL(context.pK(2)) + "<mo>:</mo" + WJ.sL(">", context));
				for (int i = 1;i < getArguments().size();i++)
				{
					OpenMathWriter mf2 = (OpenMathWriter) getArguments().get(i);
					sb.Append(mf2.toMathML(context.pK(2)));
				}
			}
			sb.Append(WJ.rL(context.pK(1)) + "</merror" + WJ.sL(">", context));
			return sb.ToString();
		}
	}

}
