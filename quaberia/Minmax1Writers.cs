namespace quaberia
{
	/// <summary>
	/// 最大値や最小値を表現するクラスを生成するクラス。<br>
	/// "pD(String key)"メソッドを持つ。
	/// </summary>
	public class Minmax1Writers
	{

		/// <summary>
		/// クラスのインスタンスを、文字列から生成する。<br>
		/// 引数に応じて、最大と最小のいづれかのインスタンスが生成される。<br>
		/// pDメソッドから、GEクラスのインスタンスを呼び出している。
		/// </summary>
		/// <param name="key"> インスタンス生成に必要な名前 </param>
		/// <returns> pD インスタンス生成されたクラス </returns>
		public static OpenMathWriter ForName(string key)
		{
			// Only min and max give a MinMaxWriter; any other key gives a plain OpenMathWriter, and a null key throws.
			if (key.Equals("min") || key.Equals("max"))
			{
				return new MinMaxWriter(key);
			}
			return new OpenMathWriter();
		}

	}
}
