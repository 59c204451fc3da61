using System;

namespace quaberia
{

	/// <summary>
	/// Represents a complex number.
	/// </summary>

	public class GC : LC
	{

		public override string qD(TJ HX)
		{
			LC real = (LC)us().@get(0);
			LC imaginary = (LC)us().@get(1);
			AQ result = new AQ("");
			result.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
			result.append(real.qD(HX.pK(1)));
			result.append(WJ.rL(HX.pK(1)) + "<mo>+</mo" + WJ.sL(">", HX));
			result.append(imaginary.qD(HX.pK(1)));
			result.append(WJ.rL(HX.pK(1)) + "<mo>&#x2062;</mo" + WJ.sL(">", HX));
			result.append(WJ.rL(HX.pK(1)) + "<mi>i</mi" + WJ.sL(">", HX));
			result.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			return result.ex();
		}

	}

}
