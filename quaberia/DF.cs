/*
 * Renders a piecewise otherwise branch as one MathML table row: the first argument's MathML sits
 * in a left-aligned cell, and a second cell spanning two columns holds the centered word
 * otherwise.
 */
using System;
namespace quaberia
{
	/// <summary> Writer for the otherwise part of piecewise.
	/// </summary>
	public class DF:OpenMathWriter
	{
		public override System.String toMathML(TJ hx0)
		{
			// Only the first argument is read; any others are ignored.
			OpenMathWriter child = (OpenMathWriter) getArguments().get(0);
			AQ sb = new AQ("");
			sb.append(WJ.rL(hx0) + "<mtr" + WJ.sL(">", hx0));
			sb.append(WJ.rL(hx0.pK(1)) + "<mtd columnalign='left'" + WJ.sL(">", hx0));
			sb.append(child.toMathML(hx0.pK(2)));
			sb.append(WJ.rL(hx0.pK(1)) + "</mtd" + WJ.sL(">", hx0));
			sb.append(WJ.rL(hx0.pK(1)) + "<mtd columnspan='2' columnalign='center'" + WJ.sL(">", hx0));
			sb.append(WJ.rL(hx0.pK(2)) + "<mtext>otherwise</mtext" + WJ.sL(">", hx0));
			sb.append(WJ.rL(hx0.pK(1)) + "</mtd" + WJ.sL(">", hx0));
			sb.append(WJ.rL(hx0) + "</mtr" + WJ.sL(">", hx0));
			return (sb.ex());
		}
	}
}
