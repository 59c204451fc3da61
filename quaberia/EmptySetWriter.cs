namespace quaberia
{
	/// <summary>
	/// OpenMath用
	/// http://www.openmath.org/cd/set1.xhtmlの\emptysetに対応する
	/// <p>
	/// 機能概要: 
	/// &lt;OMS cd="set1" name="emptyset"/&gt;
	/// </p>
	/// </summary>
	public class EmptySetWriter : OpenMathWriter
	{
		/// <summary>
		/// Emits the MathML empty-set identifier.
		/// </summary>
		public override string toMathML(TJ HX)
		{
			return WJ.rL(HX) + "<mi>&#x2205;</mi" + WJ.sL(">", HX);
		}
	}
}
