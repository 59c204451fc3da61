namespace quaberia
{
	/// <summary>
	/// 高階関数を表す Calculusクラス。<br>
	/// メンバ変数等はないが、pDメソッド（static）はある。
	/// </summary>
	public class WC
	{

		/// <summary>
		/// クラスのインスタンスを、文字列から生成する。<br>
		/// 高階関数が生成される。但し、高階関数の要素名を文字列で与えて、そこから個々の要素を生成する。
		/// </summary>
		/// <param name="key"> 高階関数の要素名 </param>
		/// <returns> pD 生成されたクラス </returns>
		public static OpenMathWriter pD(string key)
		{
			// Falls through to a plain LC for any unknown name, so callers never receive null; a
			// null key throws.
			if (key.Equals("inverse") || key.Equals("left_inverse"))
			{
				return new UC();
			}
			if (key.Equals("lambda"))
			{
				return new VC();
			}
			if (key.Equals("compose") || key.Equals("left_compose"))
			{
				return new PC();
			}
			if (key.Equals("identity") || key.Equals("ident"))
			{
				return new SC();
			}
			if (key.Equals("domain"))
			{
				return new RC();
			}
			// bvar and condition are built here too, although they are qualifiers rather than
			// functions.
			if (key.Equals("bvar"))
			{
				return new NC();
			}
			if (key.Equals("condition"))
			{
				return new QC();
			}
			if (key.Equals("codomain"))
			{
				return new OC();
			}
			if (key.Equals("image"))
			{
				return new TC();
			}
			return new OpenMathWriter();
		}
	}
}
