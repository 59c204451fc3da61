namespace quaberia
{
	/// <summary>
	/// 高階関数を表す Calculusクラス。<br>
	/// メンバ変数等はないが、pDメソッド（static）はある。
	/// </summary>
	public class Fns1Writers
	{

		/// <summary>
		/// クラスのインスタンスを、文字列から生成する。<br>
		/// 高階関数が生成される。但し、高階関数の要素名を文字列で与えて、そこから個々の要素を生成する。
		/// </summary>
		/// <param name="key"> 高階関数の要素名 </param>
		/// <returns> pD 生成されたクラス </returns>
		public static OpenMathWriter ForName(string key)
		{
			// Falls through to a plain OpenMathWriter for any unknown name, so callers never receive null; a
			// null key throws.
			if (key.Equals("inverse") || key.Equals("left_inverse"))
			{
				return new InverseWriter();
			}
			if (key.Equals("lambda"))
			{
				return new LambdaWriter();
			}
			if (key.Equals("compose") || key.Equals("left_compose"))
			{
				return new ComposeWriter();
			}
			if (key.Equals("identity") || key.Equals("ident"))
			{
				return new IdentityWriter();
			}
			if (key.Equals("domain"))
			{
				return new DomainWriter();
			}
			// bvar and condition are built here too, although they are qualifiers rather than
			// functions.
			if (key.Equals("bvar"))
			{
				return new BoundVariableWriter();
			}
			if (key.Equals("condition"))
			{
				return new ConditionWriter();
			}
			if (key.Equals("codomain"))
			{
				return new CodomainWriter();
			}
			if (key.Equals("image"))
			{
				return new ImageWriter();
			}
			return new OpenMathWriter();
		}
	}
}
