/*
 * Wraps the first argument in an mfenced with left and right floor brackets; with no arguments
 * nothing is appended, and arguments past the first are ignored.
 */
using System;
namespace quaberia
{
	/// <summary> Writer for the floor element.
	/// </summary>
	public class FloorWriter:OpenMathWriter
	{
		public override System.String toMathML(TJ hx0)
		{
			AQ sb = new AQ("");
			
			if (getArguments().size() > 0)
			{
				sb.append(WJ.rL(hx0) + "<mfenced open='&#x230a;' close='&#x230b;'" + WJ.sL(">", hx0));
				OpenMathWriter child = (OpenMathWriter) getArguments().get(0);
				sb.append(child.toMathML(hx0.qK(1, false)));
				sb.append(WJ.rL(hx0) + "</mfenced" + WJ.sL(">", hx0));
			}
			
			return (sb.ex());
		}
	}
}
