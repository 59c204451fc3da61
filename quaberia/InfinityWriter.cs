namespace quaberia
{
	/// <summary>
	/// Writer of infinity (nums1): the infinity sign.
	/// </summary>
	public class InfinityWriter : OpenMathWriter
	{
		public override string toMathML(TJ format)
		{
			return WJ.rL(format) + "<mi>&#x221E;</mi" + WJ.sL(">", format);
		}
	}
}
