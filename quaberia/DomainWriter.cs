/*
 * Writes domain(x) as presentation MathML: a row holding the identifier domain and literal
 * parentheses around the first child, if there is one. Any further children are ignored.
 */
using System;
namespace quaberia
{
	/// <summary> Writer for the domain element.
	/// </summary>
	public class DomainWriter:OpenMathWriter
	{
		/// <summary>
		/// An empty domain still writes "domain()".
		/// </summary>
		public override System.String toMathML(TJ hx0)
		{
			OpenMathWriter child1 = null;
			if (getArguments().size() > 0)
			{
				child1 = (OpenMathWriter) getArguments().get(0);
			}
			AQ sb = new AQ("");
			sb.append(WJ.rL(hx0) + "<mrow" + WJ.sL(">", hx0));
			sb.append(WJ.rL(hx0.pK(1)) + "<mi>domain</mi" + WJ.sL(">", hx0));
			sb.append(WJ.rL(hx0.pK(1)) + "<mo>(</mo" + WJ.sL(">", hx0));
			if (child1 != null)
			{
				// The fixed lines use pK(1), but the child gets its indent from qK(1, false).
				sb.append(child1.toMathML(hx0.qK(1, false)));
			}
			sb.append(WJ.rL(hx0.pK(1)) + "<mo>)</mo" + WJ.sL(">", hx0));
			sb.append(WJ.rL(hx0) + "</mrow" + WJ.sL(">", hx0));
			return (sb.ex());
		}
	}
}
