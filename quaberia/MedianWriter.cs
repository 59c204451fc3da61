namespace quaberia
{
	/// <summary>
	/// The MedianWriter class expresses the median element in MathML.
	/// </summary>
	public class MedianWriter : OpenMathWriter
	{

		/// <summary>
		/// Gets a content MathML element.
		/// </summary>
		/// <param name="HX">  an indent width for child elements. </param>
		/// <returns> a math element data. </returns>
		public override string toMathML(TJ HX)
		{
			AQ s = new AQ("");
			// Writes median as a function name, an apply-function character and an mfenced list of
			// all arguments, in argument order.
			s.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
			s.append(WJ.rL(HX.pK(1)) + "<mi>median</mi" + WJ.sL(">", HX));
			s.append(WJ.rL(HX.pK(1)) + "<mo>&#x2061;</mo" + WJ.sL(">", HX));
			s.append(WJ.rL(HX.pK(1)) + "<mfenced" + WJ.sL(">", HX));
			for (int i = 0; i < getArguments().size(); i++)
			{
				OpenMathWriter pD = (OpenMathWriter) getArguments().@get(i);
				// Arguments are indented two levels deeper because they sit inside mfenced.
				s.append(pD.toMathML(HX.qK(2, false)));
			}
			s.append(WJ.rL(HX) + "</mfenced" + WJ.sL(">", HX));
			s.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			return s.ex();
		}
	}
}
