namespace quaberia
{
	/// <summary>
	/// The NotInSet class expresses NotInSetMOs in MathML.
	/// </summary>
	public class NotElementOfWriter : OpenMathWriter
	{

		/// <summary>
		/// Gets a content MathML element.
		/// </summary>
		/// <param name="HX">  an indent width for child elements. </param>
		/// <returns> a math element data. </returns>
		public override string toMathML(TJ HX)
		{
			// Expects two children: the element on the left of the not-in sign and the set on the
			// right.
			OpenMathWriter pD = (OpenMathWriter) getArguments().@get(0);
			OpenMathWriter pD2 = (OpenMathWriter) getArguments().@get(1);
			AQ s = new AQ("");
			s.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
			s.append(pD.toMathML(HX.pK(1)));
			s.append(WJ.rL(HX.pK(1)) + "<mo>&#x2209;</mo" + WJ.sL(">", HX));
			s.append(pD2.toMathML(HX.pK(1)));
			s.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			return s.ex();
		}
	}
}
