using System;
using System.Globalization;

namespace quaberia
{
	/// <summary>
	/// Writer of hexdouble: the argument holds the 16 hexadecimal digits
	/// of an IEEE 754 double, written as the number; text that is not such digits is written as
	/// it is.
	/// </summary>
	public class HexDoubleWriter : OpenMathWriter
	{
		public override string toMathML(TJ format)
		{
			string text = WJ.eL(getText());
			long bits;
			if (text.Length > 0 && text.Length <= 16 && long.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out bits))
			{
				text = BitConverter.Int64BitsToDouble(bits).ToString("R", CultureInfo.InvariantCulture);
			}
			return WJ.rL(format) + "<mn>" + text + "</mn" + WJ.sL(">", format);
		}
	}
}
