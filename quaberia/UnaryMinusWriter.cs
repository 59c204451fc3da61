/*
 * Renders negation as a minus operator followed by its single argument, wrapped by wrapInRow. With
 * any other argument count, wrapInRow receives an empty string.
 */
using System.Text;

namespace quaberia
{
	public class UnaryMinusWriter : OpenMathWriter
	{
		public override string toMathML(TJ context)
		{
			StringBuilder sb = new StringBuilder("");
			if (getArguments().size() == 1)
			{
				sb.Append(WJ.rL(context.pK(1)) + "<mo>-</mo" + WJ.sL(">", context));
				OpenMathWriter mf = (OpenMathWriter) getArguments().get(0);
				sb.Append(mf.toMathML(context.pK(1)));
			}
			return wrapInRow(sb.ToString(), context);
		}
	}

}
