namespace quaberia
{
	/// <summary>
	/// Represents the MathML notanumber element.
	/// </summary>
	public class NaNWriter : OpenMathWriter
	{

		/// <summary>
		/// Writes NaN as an identifier; the closing bracket comes from WJ.sL so the line ending
		/// follows the formatting settings.
		/// </summary>
		public override string toMathML(TJ HX)
		{
			return WJ.rL(HX) + "<mi>NaN</mi" + WJ.sL(">", HX);
		}

	}

}
