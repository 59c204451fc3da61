/*
 * Renders a logical AND as MathML. Two arguments whose second is a LambdaWriter go to
 * writeBigOperator as a big-operator form; any other argument list is rendered in order, joined by
 * ∧ operators and wrapped in a row.
 */
using quaberia;

namespace quaberia
{
	/// <summary>
	/// 論理積を表現するクラス
	/// </summary>
	public class AndWriter : OpenMathWriter
	{

		/// <summary>
		/// 独自要素もしくはMathML3の要素を文字列の形で返します。
		/// </summary>
		/// <param name="HX"> 子要素のインデント </param>
		/// <returns> 独自要素もしくはMathML3の要素 </returns>
		public override string toMathML(TJ HX)
		{
			if (getArguments().size() == 2)
			{
				OpenMathWriter s = (OpenMathWriter) getArguments().@get(1);
				if (s is LambdaWriter)
				{
					return writeBigOperator(HX, getArguments(),"&#x22C0;");
				}
			}
			AQ strBuf = new AQ("");
			for (int i = 0; i < getArguments().size(); i++)
			{
				// Each ∧ goes before every argument but the first, so n arguments get n-1
				// operators.
				if (i > 0)
				{
					strBuf.append(WJ.rL(HX.pK(1)) + "<mo>&#x2227;</mo" + WJ.sL(">", HX));
				}
				OpenMathWriter pD = (OpenMathWriter) getArguments().@get(i);
				strBuf.append(pD.toMathML(HX.qK(1, true)));
			}
			return wrapInRow(strBuf.ex(), HX);
		}

	}
}
