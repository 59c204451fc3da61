namespace quaberia
{
	/// <summary>
	/// The NotInSet class expresses NotInSetMOs in MathML.
	/// </summary>
	public class JG : LC
	{

		/// <summary>
		/// Gets a content MathML element.
		/// </summary>
		/// <param name="HX">  an indent width for child elements. </param>
		/// <returns> a math element data. </returns>
		public override string qD(TJ HX)
		{
			// Expects two children: the element on the left of the not-in sign and the set on the
			// right.
			LC pD = (LC) us().@get(0);
			LC pD2 = (LC) us().@get(1);
			AQ s = new AQ("");
			s.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
			s.append(pD.qD(HX.pK(1)));
			s.append(WJ.rL(HX.pK(1)) + "<mo>&#x2209;</mo" + WJ.sL(">", HX));
			s.append(pD2.qD(HX.pK(1)));
			s.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			return s.ex();
		}
	}
}
