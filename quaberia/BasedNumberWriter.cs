using System;
using quaberia;

namespace quaberia
{
	/// <summary>
	/// The BasedNumberWriter class expresses a number with its base in MathML.
	/// </summary>
	public class BasedNumberWriter : OpenMathWriter
	{

		/// <summary>
		/// Gets a content MathML element.
		/// </summary>
		/// <param name="HX">  an indent width for child elements. </param>
		/// <returns> a content data. </returns>
		public override string toMathML(TJ HX)
		{
			// Expects at least two children: the first is read as the base and the second as the
			// digits.
			OpenMathWriter pD = (OpenMathWriter) getArguments().@get(0);
			string a = pD.getText();
			OpenMathWriter pD2 = (OpenMathWriter) getArguments().@get(1);
			string string2 = pD2.getText();

			// Base 10 is written as a plain number; any other base becomes a subscript after the
			// digits.
			if ("10".Equals(a))
			{
				return WJ.rL(HX) + "<mn>" + string2 + "</mn" + WJ.sL(">", HX);
			}
			else
			{
				AQ strBufFraction = new AQ("");
				strBufFraction.append(WJ.rL(HX) + "<msub" + WJ.sL(">", HX));
				strBufFraction.append(WJ.rL(HX.pK(1)) + "<mn>" + string2 + "</mn" + WJ.sL(">", HX));
				strBufFraction.append(WJ.rL(HX.pK(1)) + "<mn>" + a + "</mn" + WJ.sL(">", HX));
				strBufFraction.append(WJ.rL(HX) + "</msub" + WJ.sL(">", HX));
				return strBufFraction.ex();
			}
		}

		/// <summary>
		/// Gets the value stored.
		/// </summary>
		/// <returns> the value stored. </returns>
		public override string getText()
		{
			// The value is only the digits; the base is dropped.
			OpenMathWriter i = (OpenMathWriter) getArguments().@get(1);
			return i.getText();

		}
	}
}
