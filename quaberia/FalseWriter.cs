/*
 * Emits the constant false as a single MathML mo element and ignores any arguments.
 */
using System.Text;

namespace quaberia
{
	public class FalseWriter : OpenMathWriter
	{
		public override string toMathML(TJ context)
		{
			StringBuilder sb = new StringBuilder("");
			sb.Append(WJ.rL(context.pK(1)) + "<mo>false</mo" + WJ.sL(">", context));
			return sb.ToString();
		}
	}

}
