/*
 * Renders a determinant as an mrow of "det", the invisible function-application operator and the
 * first argument; with no arguments the result is empty.
 */
using System.Text;

namespace quaberia
{
	public class DeterminantWriter : OpenMathWriter
	{
		public override string toMathML(TJ context)
		{
			if (getArguments().size() == 0)
			{
				return "";
			}
			StringBuilder sb = new StringBuilder("");
			sb.Append(WJ.rL(context) + "<mrow" + WJ.sL(">", context));
			sb.Append(WJ.rL(context.pK(1)) + "<mi>det</mi" + WJ.sL(">", context));
			sb.Append(WJ.rL(context.pK(1)) + "<mo>&#x2061;</mo" + WJ.sL(">", context));
			OpenMathWriter mf = (OpenMathWriter) getArguments().get(0);
			// The argument goes through qK(1, false) rather than pK(1), and any arguments after
			// the first are ignored.
			sb.Append(mf.toMathML(context.qK(1, false)));
			sb.Append(WJ.rL(context) + "</mrow" + WJ.sL(">", context));
			return sb.ToString();
		}

	}

}
