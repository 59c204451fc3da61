namespace quaberia
{
	/// <summary>
	/// The Mode class expresses MODE element in MathML.
	/// </summary>
	public class ModeWriter : OpenMathWriter
	{

		/// <summary>
		/// Gets a content MathML element.
		/// </summary>
		/// <returns> a math element data. </returns>
		public override string toMathML(TJ HX)
		{
			AQ s = new AQ("");
			// Built like median: a function name, an apply-function character and an mfenced
			// argument list.
			s.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
			s.append(WJ.rL(HX.pK(1)) + "<mi>mode</mi" + WJ.sL(">", HX));
			s.append(WJ.rL(HX.pK(1)) + "<mo>&#x2061;</mo" + WJ.sL(">", HX));
			s.append(WJ.rL(HX.pK(1)) + "<mfenced" + WJ.sL(">", HX));
			for (int i = 0; i < getArguments().size(); i++)
			{
				OpenMathWriter pD = (OpenMathWriter) getArguments().@get(i);
				s.append(pD.toMathML(HX.qK(2, false)));
			}
			s.append(WJ.rL(HX) + "</mfenced" + WJ.sL(">", HX));
			s.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			return s.ex();
		}
	}
}
