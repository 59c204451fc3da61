/*
 * Writes the first argument inside an mrow between two vertical-bar operators; any further
 * arguments are ignored.
 */
using System;
namespace quaberia
{
	/// <summary> Writer for the abs element.
	/// </summary>
	public class SetSizeWriter:OpenMathWriter
	{
		public override System.String toMathML(TJ hx0)
		{
			// The mrow is written at hx0 itself, while the bars and the child get hx0.pK(1).
			OpenMathWriter child = (OpenMathWriter) getArguments().get(0);
			AQ sb = new AQ("");
			sb.append(WJ.rL(hx0) + "<mrow" + WJ.sL(">", hx0));
			sb.append(WJ.rL(hx0.pK(1)) + "<mo>|</mo" + WJ.sL(">", hx0));
			sb.append(child.toMathML(hx0.pK(1)));
			sb.append(WJ.rL(hx0.pK(1)) + "<mo>|</mo" + WJ.sL(">", hx0));
			sb.append(WJ.rL(hx0) + "</mrow" + WJ.sL(">", hx0));
			return (sb.ex());
		}
	}
}
