/*
 * Writes the exponential as MathML: with exactly one argument it becomes a superscript on e, and
 * with any other count only a bare e is written.
 */
using System;
namespace quaberia
{
	/// <summary> Writer for the exp element.
	/// </summary>
	public class ExpWriter:OpenMathWriter
	{
		public override System.String toMathML(TJ hx0)
		{
			AQ sb = new AQ("");
			if (getArguments().size() == 1)
			{
				OpenMathWriter child1 = (OpenMathWriter) getArguments().get(0);
				sb.append(WJ.rL(hx0.pK(1)) + "<msup" + WJ.sL(">", hx0));
				sb.append(WJ.rL(hx0.pK(2)) + "<mi>e</mi" + WJ.sL(">", hx0));
				sb.append(child1.toMathML(hx0.qK(1, false)));
				sb.append(WJ.rL(hx0.pK(1)) + "</msup" + WJ.sL(">", hx0));
			}
			else
			{
				// Zero or several arguments land here, and none of them is rendered.
				sb.append(WJ.rL(hx0.pK(1)) + "<mi>e</mi" + WJ.sL(">", hx0));
			}
			return (sb.ex());
		}
	}
}
