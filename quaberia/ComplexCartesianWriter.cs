/*
 * Renders a complex number from its real and imaginary arguments as real + imaginary, followed by
 * an invisible times (U+2062) and i, all inside one mrow.
 */
using System;

namespace quaberia
{

	/// <summary>
	/// Represents a complex number.
	/// </summary>

	public class ComplexCartesianWriter : OpenMathWriter
	{

		public override string toMathML(TJ HX)
		{
			// Arguments 0 and 1 are read without a size check, so both must be present.
			OpenMathWriter real = (OpenMathWriter)getArguments().@get(0);
			OpenMathWriter imaginary = (OpenMathWriter)getArguments().@get(1);
			AQ result = new AQ("");
			result.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
			result.append(real.toMathML(HX.pK(1)));
			result.append(WJ.rL(HX.pK(1)) + "<mo>+</mo" + WJ.sL(">", HX));
			result.append(imaginary.toMathML(HX.pK(1)));
			result.append(WJ.rL(HX.pK(1)) + "<mo>&#x2062;</mo" + WJ.sL(">", HX));
			result.append(WJ.rL(HX.pK(1)) + "<mi>i</mi" + WJ.sL(">", HX));
			result.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			return result.ex();
		}

	}

}
