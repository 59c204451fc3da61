/*
 * Renders conjugation as an mover that places an overbar over its single argument; any other
 * argument count yields an empty string.
 */
using System.Text;

namespace quaberia
{
	public class ConjugateWriter : OpenMathWriter
	{
		public override string toMathML(TJ context)
		{
			StringBuilder sb = new StringBuilder("");
			if (getArguments().size() == 1)
			{
				OpenMathWriter mf = (OpenMathWriter) getArguments().get(0);
				sb.Append(WJ.rL(context) + "<mover" + WJ.sL(">", context));
				sb.Append(mf.toMathML(context.pK(1)));
				// Character 0xAF is the macron, drawn above the base.
				sb.Append(WJ.rL(context.pK(1)) + "<mo>&#xaf;</mo" + WJ.sL(">", context));
				sb.Append(WJ.rL(context) + "</mover" + WJ.sL(">", context));
			}
			return sb.ToString();
		}

	}

}
