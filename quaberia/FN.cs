using System;
using System.Globalization;

namespace quaberia
{
	/// <summary>
	/// The table of string and number helpers: hexadecimal and decimal
	/// character codes, number and flag parsing with a fallback, and the line-width rules the
	/// border and table drawers use.
	/// </summary>
	public static class FN
	{
		/// <summary>
		/// The character(s) for a hexadecimal code ("3B1" gives α); "" when it does not parse.
		/// </summary>
		public static string Ft(string hex)
		{
			int code;
			if (hex == null || !int.TryParse(hex.Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out code))
			{
				return "";
			}
			return FromCode(code);
		}

		/// <summary>
		/// The character(s) for a decimal code ("945" gives α); "" when it does not parse.
		/// </summary>
		public static string Gt(string text)
		{
			int code;
			if (text == null || !int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out code))
			{
				return "";
			}
			return FromCode(code);
		}

		private static string FromCode(int code)
		{
			if (code < 0 || code > 0x10FFFF || (code >= 0xD800 && code <= 0xDFFF))
			{
				return "";
			}
			return char.ConvertFromUtf32(code);
		}

		/// <summary>
		/// The value of a hexadecimal number; 0 when it does not parse.
		/// </summary>
		public static int Ht(string hex)
		{
			int value;
			if (hex == null || !int.TryParse(hex.Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
			{
				return 0;
			}
			return value;
		}

		/// <summary>
		/// A code in hexadecimal, lower case, without leading zeros (945 gives "3b1").
		/// </summary>
		public static string Jt(int code)
		{
			return code.ToString("x");
		}

		/// <summary>
		/// The one-character text of a UTF-16 code unit.
		/// </summary>
		public static string TR(int code)
		{
			return ((char)code).ToString();
		}

		/// <summary>
		/// Whether the text is a number: digits with at most one decimal point, optionally signed.
		/// </summary>
		public static bool NR(string text)
		{
			if (text == null)
			{
				return false;
			}
			text = text.Trim();
			if (text.Length == 0)
			{
				return false;
			}
			int start = (text[0] == '-' || text[0] == '+') ? 1 : 0;
			bool digit = false;
			bool point = false;
			for (int i = start; i < text.Length; i++)
			{
				char c = text[i];
				if (c >= '0' && c <= '9')
				{
					digit = true;
				}
				else if (c == '.' && !point)
				{
					point = true;
				}
				else
				{
					return false;
				}
			}
			return digit;
		}

		/// <summary>
		/// The value of a plain number (no unit); NaN when the text is not one.
		/// </summary>
		public static double PR(string text)
		{
			double value;
			if (text != null && double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
			{
				return value;
			}
			return double.NaN;
		}

		/// <summary>
		/// Whether a value from PR is a number.
		/// </summary>
		public static bool OR(double value)
		{
			return !double.IsNaN(value);
		}

		/// <summary>
		/// The integer value of the text, or the fallback when it does not parse.
		/// </summary>
		public static int QR(string text, int fallback)
		{
			int value;
			if (text != null && int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
			{
				return value;
			}
			return fallback;
		}

		/// <summary>
		/// The number value of the text, or the fallback when it does not parse.
		/// </summary>
		public static double RR(string text, double fallback)
		{
			double value;
			if (text != null && double.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
			{
				return value;
			}
			return fallback;
		}

		/// <summary>
		/// "true" or "false" (any case), or the fallback for anything else.
		/// </summary>
		public static bool SR(string text, bool fallback)
		{
			if (text == null)
			{
				return fallback;
			}
			text = text.Trim();
			if (string.Compare(text, "true", StringComparison.OrdinalIgnoreCase) == 0)
			{
				return true;
			}
			if (string.Compare(text, "false", StringComparison.OrdinalIgnoreCase) == 0)
			{
				return false;
			}
			return fallback;
		}

		/// <summary>
		/// The thickest line that needs no closing pixel at a corner: a one-pixel line meets the
		/// next one exactly, a thicker one is lengthened by one pixel.
		/// </summary>
		public static int LR()
		{
			return 1;
		}

		/// <summary>
		/// How far a line of this width, placed by its centre, must move back inside the box at
		/// the bottom or right edge: an even width has no centre pixel, so its half rounds one
		/// pixel too far.
		/// </summary>
		public static int MR(int width)
		{
			return (width > 0 && width % 2 == 0) ? 1 : 0;
		}
	}
}
