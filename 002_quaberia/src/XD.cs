using quaberia;

namespace quaberia
{
	/// <summary>
	/// 論理積を表現するクラス
	/// </summary>
	public class XD : LC
	{

		/// <summary>
		/// 独自要素もしくはMathML3の要素を文字列の形で返します。
		/// </summary>
		/// <param name="HX"> 子要素のインデント </param>
		/// <returns> 独自要素もしくはMathML3の要素 </returns>
		public override string qD(TJ HX)
		{
			// Two children with a lambda as the second are written as a big-wedge operator form
			// through bE.
			if (us().Eba() == 2)
			{
				LC s = (LC) us().@get(1);
				if (s is VC)
				{
					return bE(HX, us(),"&#x22C0;");
				}
			}
			AQ strBuf = new AQ("");
			for (int i = 0; i < us().Eba(); i++)
			{
				if (i > 0)
				{
					// Otherwise operands are joined by a wedge operator placed between them, never
					// before the first.
					strBuf.append(WJ.rL(HX.pK(1)) + "<mo>&#x2227;</mo" + WJ.sL(">", HX));
				}
				LC pD = (LC) us().@get(i);
				strBuf.append(pD.qD(HX.qK(1, true)));
			}
			return aE(strBuf.ex(), HX);
		}

	}
}
