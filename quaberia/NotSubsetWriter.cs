/*
 * Renders a not-subset relation as an mrow of the first argument, the U+2288 operator and the
 * second argument, each built with context.pK(1). Only the first two arguments are used.
 */
using System.Text;

namespace quaberia
{

	public class NotSubsetWriter : OpenMathWriter
	{
		public override string toMathML(TJ context)
		{
			OpenMathWriter left = (OpenMathWriter) getArguments().get(0);
			OpenMathWriter right = (OpenMathWriter) getArguments().get(1);
			StringBuilder sb = new StringBuilder("");
			sb.Append(WJ.rL(context) + "<mrow" + WJ.sL(">", context));
			sb.Append(left.toMathML(context.pK(1)));
			sb.Append(WJ.rL(context.pK(1)) + "<mo>&#x2288;</mo" + WJ.sL(">", context));
			sb.Append(right.toMathML(context.pK(1)));
			sb.Append(WJ.rL(context) + "</mrow" + WJ.sL(">", context));
			return sb.ToString();
		}
	}

}
