using quaberia;

namespace quaberia
{
	/// <summary>
	/// The Arg class expresses the calculation regarding complex numbers.
	/// </summary>
	public class ComplexArgumentWriter : OpenMathWriter
	{

		/// <summary>
		/// Gets a content MathML element.
		/// </summary>
		/// <param name="HX">  an indent width for child elements. </param>
		/// <returns> a content data. </returns>
		public override string toMathML(TJ HX)
		{
			AQ s = new AQ("");
			// Only one argument is written; any other count gives an empty string.
			if (getArguments().size() == 1)
			{
				s.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
				s.append(WJ.rL(HX.pK(1)) + "<mi>arg</mi" + WJ.sL(">", HX));
				s.append(WJ.rL(HX.pK(1)) + "<mo>(</mo" + WJ.sL(">", HX));
				OpenMathWriter pD = (OpenMathWriter) getArguments().@get(0);
				s.append(pD.toMathML(HX.qK(1, false)));
				s.append(WJ.rL(HX.pK(1)) + "<mo>)</mo" + WJ.sL(">", HX));
				s.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			}
			return s.ex();
		}
	}
}
