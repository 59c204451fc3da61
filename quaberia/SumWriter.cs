using quaberia;

namespace quaberia
{
	/// <summary>
	/// 総和を表現するクラス
	/// </summary>
	public class SumWriter : OpenMathWriter
	{

		/// <summary>
		/// 独自要素もしくはMathML3の要素を文字列の形で返します。
		/// </summary>
		/// <param name="HX"> 子要素のインデント </param>
		/// <returns> 独自要素もしくはMathML3の要素 </returns>
		public override string toMathML(TJ HX)
		{
			// Only two children with a lambda second give output; any other shape writes an empty
			// string.
			if (getArguments().size() == 2)
			{
				OpenMathWriter s = (OpenMathWriter) getArguments().@get(1);
				if (s is LambdaWriter)
				{
					return writeBigOperator(HX, getArguments(),"&#x2211;");
				}
			}
			return "";
		}
	}
}
