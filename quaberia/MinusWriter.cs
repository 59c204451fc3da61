using System;
namespace quaberia
{
	/// <summary> Writer for the minus element.
	/// </summary>
	public class MinusWriter:OpenMathWriter
	{
		/// <summary>
		/// One child renders as unary minus and two as binary; any other count writes only what wrapInRow
		/// adds around an empty string.
		/// </summary>
		public override System.String toMathML(TJ hx0)
		{
			AQ sb = new AQ("");
			if (getArguments().size() == 1)
			{
				sb.append(WJ.rL(hx0.pK(1)) + "<mo>-</mo" + WJ.sL(">", hx0));
				OpenMathWriter child1 = (OpenMathWriter) getArguments().get(0);
				sb.append(child1.toMathML(hx0.pK(1)));
			}
			else if (getArguments().size() == 2)
			{
				OpenMathWriter child1 = (OpenMathWriter) getArguments().get(0);
				sb.append(child1.toMathML(hx0.pK(1)));
				sb.append(WJ.rL(hx0.pK(1)) + "<mo>-</mo" + WJ.sL(">", hx0));
				OpenMathWriter child2 = (OpenMathWriter) getArguments().get(1);
				sb.append(child2.toMathML(hx0.pK(1)));
			}
			return (wrapInRow(sb.ex(), hx0));
		}
	}
}
