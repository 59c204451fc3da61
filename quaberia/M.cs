/*
 * Converts MathML length strings to pixels. dv first rewrites named sizes and math spaces to
 * percent or em strings, then scales by unit. em, % and ex use the font size jY, px passes
 * through, and in, cm, mm, pt and pc use the shared pixelsPerCm, which Yu changes for every later
 * call. bv, cv and av build on dv, and ev reports which units count as needing an update.
 */
using System;

namespace quaberia
{

	/// <summary>
	/// Operations on math values and dimensions
	/// </summary>
	public class M
	{
		/// <summary>
		/// This value is shared by all callers; dv derives in, pt and pc from it using 2.54 cm per
		/// inch and 72 pt per inch.
		/// </summary>
		private static double pixelsPerCm = 37.79;

		public static double Xu()
		{
			return pixelsPerCm;
		}

		public static void Yu(double JY)
		{
			M.pixelsPerCm = JY;
		}

		/// <returns> Whether this is a percentage value</returns>
		public static bool Zu(string CX)
		{
			if (CX == null)
			{
				return false;
			}
			// True when the first % is the last character: "50%" passes, "50%x" does not.
			return CX.JavaIndexOf("%") == CX.Length - 1;
		}

		/// <returns> Whether this a positive value.</returns>
		public static bool av(string KX)
		{
			// A font size of 100 is used only so that relative values get a sign; "-0.5em" or an
			// unrecognized unit gives zero or less, and so false.
			double d = dv(KX, 100.0);
			return d > 0;
		}

		/// <summary>
		/// Checks thickness values
		/// </summary>
		/// <returns> The size in px</returns>
		public static double bv(string KX, double jY)
		{
			double size = 0.0;

			// These keywords are matched before dv sees them, so "thin" here means 0.035em, not
			// dv's 0.166667em math space.
			if ("thin".Equals(KX))
			{
				size = dv("0.035em", jY);
			}
			else if ("medium".Equals(KX))
			{
				size = dv("0.09em", jY);
			}
			else if ("thick".Equals(KX))
			{
				size = dv("0.18em", jY);
			}
			else
			{
				size = dv(KX, jY);
			}

			return size;
		}

		/// <returns> The size in px</returns>
		public static double cv(string CX, int jY)
		{
			return dv(CX, jY);
		}

		/// <param name="CX"> A math value like "12pt", "large" or "1em"</param>
		/// <returns> The size of the value in px</returns>
		public static double dv(string CX, double jY)
		{
			if (CX == null || CX.Equals(""))
			{
				return 0.0;
			}

			// Keywords only become percent or em strings here, and the unit parsing below turns
			// them into pixels. They are matched case-sensitively, before the value is lowered.
			if (CX.Equals("small"))
			{
				CX = "80%";
			}
			else if (CX.Equals("normal"))
			{
				CX = "100%";
			}
			else if (CX.Equals("big"))
			{
				CX = "120%";
			}
			else if (CX.Equals("veryverythin") || CX.Equals("veryverythinmathspace"))
			{
				CX = "0.0555556em";
			}
			else if (CX.Equals("tight") || CX.Equals("verythin") || CX.Equals("verythinmathspace"))
			{
				CX = "0.111111em";
			}
			else if (CX.Equals("thin") || CX.Equals("thinmathspace"))
			{
				CX = "0.166667em";
			}
			else if (CX.Equals("medium") || CX.Equals("mediummathspace"))
			{
				CX = "0.222222em";
			}
			else if (CX.Equals("thick") || CX.Equals("thickmathspace"))
			{
				CX = "0.277778em";
			}
			else if (CX.Equals("loose") || CX.Equals("verythick") || CX.Equals("verythickmathspace"))
			{
				CX = "0.333333em";
			}
			else if (CX.Equals("veryverythick") || CX.Equals("veryverythickmathspace"))
			{
				CX = "0.388889em";
			}
			else if (CX.Equals("negativeveryverythin") || CX.Equals("negativeveryverythinmathspace"))
			{
				CX = "-0.0555556em";
			}
			else if (CX.Equals("negativeverythin") || CX.Equals("negativeverythinmathspace"))
			{
				CX = "-0.111111em";
			}
			else if (CX.Equals("negativethin") || CX.Equals("negativethinmathspace"))
			{
				CX = "-0.166667em";
			}
			else if (CX.Equals("negativemedium") || CX.Equals("negativemediummathspace"))
			{
				CX = "-0.222222em";
			}
			else if (CX.Equals("negativethick") || CX.Equals("negativethickmathspace"))
			{
				CX = "-0.277778em";
			}
			else if (CX.Equals("negativeverythick") || CX.Equals("negativeverythickmathspace"))
			{
				CX = "-0.333333em";
			}
			else if (CX.Equals("negativeveryverythick") || CX.Equals("negativeveryverythickmathspace"))
			{
				CX = "-0.388889em";
			}
			// Lowering the value lets "12PT" parse like "12pt".
			CX = CX.ToLower();
			double d = FN.PR(CX); // Return this value if this is an unqualified number
			if (FN.OR(d))
			{
				return d;
			}
			// Units are found by substring in this order and the first match wins, so any value
			// containing "em" is read as em. With jY 20, "1.5em" gives 1.5 × 20 × 0.7 = 21.
			if (CX.JavaIndexOf("em") > -1)
			{
				return UnitValue(CX, "em") * jY * 0.7; //0.7 adjusts to a "normal" TeX font
			}
			if (CX.JavaIndexOf("%") > -1)
			{
				return UnitValue(CX, "%")*jY/100.0;
			}
			if (CX.JavaIndexOf("ex") > -1)
			{
				return UnitValue(CX, "ex") * jY * 0.35; // An approximation
			}
			if (CX.JavaIndexOf("px") > -1)
			{
				return UnitValue(CX, "px");
			}
			if (CX.JavaIndexOf("in") > -1)
			{
				return UnitValue(CX, "in") * 2.54 * pixelsPerCm;
			}
			if (CX.JavaIndexOf("cm") > -1)
			{
				return UnitValue(CX, "cm") * pixelsPerCm;
			}
			if (CX.JavaIndexOf("mm") > -1)
			{
				return UnitValue(CX, "mm") * pixelsPerCm/10.0;
			}
			if (CX.JavaIndexOf("pt") > -1)
			{
				// At the default scale, "12pt" gives 12 × 2.54 × 37.79 / 72 ≈ 16.0 px.
				return UnitValue(CX, "pt") * 2.54 * pixelsPerCm / 72.0;
			}
			if (CX.JavaIndexOf("pc") > -1)
			{
				return UnitValue(CX, "pc") * 2.54 * pixelsPerCm * 12.0 / 72.0;
			}

			// A value with no recognized unit falls through to zero.
			return 0.0;
		}

		/// <summary>
		/// Does this value need an update
		/// </summary>
		public static bool ev(string CX)
		{
			// Returns true for em, ex and the absolute units, and false for percentages, plain
			// numbers and unknown units. Because em is tested first, "1em%" counts as true.
			if (CX.JavaIndexOf("em") > -1)
			{
				return true;
			}
			if (CX.JavaIndexOf("%") > -1)
			{
				return false;
			}
			if (CX.JavaIndexOf("ex") > -1)
			{
				return true;
			}
			if (CX.JavaIndexOf("px") > -1)
			{
				return true;
			}
			if (CX.JavaIndexOf("in") > -1)
			{
				return true;
			}
			if (CX.JavaIndexOf("cm") > -1)
			{
				return true;
			}
			if (CX.JavaIndexOf("mm") > -1)
			{
				return true;
			}
			if (CX.JavaIndexOf("pt") > -1)
			{
				return true;
			}
			if (CX.JavaIndexOf("pc") > -1)
			{
				return true;
			}
			return false;
		}

		private static double UnitValue(string value, string unit)
		{
			// Reads the text before the first occurrence of the unit, so "12pt" parses "12".
			string numS = value.JavaSubstring(0, value.JavaIndexOf(unit));
			return FN.RR(numS, 0.0);
		}
	}

}
