using System;
namespace quaberia
{
	/// <summary> Writer for logical or.
	/// </summary>
	public class OrWriter:OpenMathWriter
	{
		public override System.String toMathML(TJ hx0)
		{
			// With two children and a LambdaWriter second, this is written as a large n-ary or over a bound
			// variable.
			if (getArguments().size() == 2)
			{
				OpenMathWriter apply1 = (OpenMathWriter) getArguments().get(1);
				if (apply1 is LambdaWriter)
				{
					return writeBigOperator(hx0, getArguments(), "&#x22C1;");
				}
			}
			AQ sb = new AQ("");
			for (int i = 0; i < getArguments().size(); i++)
			{
				if (i > 0)
				{
					sb.append(WJ.rL(hx0.pK(1)) + "<mo>&#x2228;</mo" + WJ.sL(">", hx0));
				}
				OpenMathWriter child = ((OpenMathWriter) getArguments().get(i));
				sb.append(child.toMathML(hx0.qK(1, true)));
			}
			return (wrapInRow(sb.ex(), hx0));
		}
	}
}
