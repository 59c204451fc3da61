/*
 * Converts colors between names and hex codes by searching NameTables.allColorsNames for
 * ;name=HEX; entries: Mt maps a name to #hex, Nt maps hex back to a name, and Lt chains them into
 * an RgbColor holding bare hex and its name.
 */
using System;
namespace quaberia
{
	public class F
	{
		
		public static RgbColor Lt(System.String zX, int def)
		{
			if (zX == ( null ))
			{
				return null;
			}
			
			System.String rgb = zX;
			if (rgb[0] != '#')
			{
				rgb = Mt(zX);
			}
			
			// Strips the leading '#', so Nt and RgbColor get bare hex digits.
			rgb = System.StringEx.JavaSubstring(rgb, 1, rgb.Length);
			
			System.String uY = Nt(rgb);
			RgbColor col = new RgbColor(rgb, uY);
			
			return col;
		}
		
		public static System.String Mt(System.String zX)
		{
			if (zX == ( null ))
			{
				return "#000000";
			}
			
			if (zX[0] == '#')
			{
				return zX;
			}
			
			
			zX = zX.ToLower();
			System.String allcol = NameTables.allColorsNames;
			
			if (System.StringEx.JavaIndexOf(allcol, ";" + zX + "=") > - 1)
			{
				int c = System.StringEx.JavaIndexOf(allcol, ";" + zX + "=");
				int p = System.StringEx.JavaIndexOf(allcol, ";", c + 1);
				// With the ';' at c and a name of n characters, the hex starts at c+2+n, just past
				// the ';', the name and the '='.
				return "#" + System.StringEx.JavaSubstring(allcol, c + 2 + zX.Length, p);
			}
			
			return "#000000";
		}
		
		/// <summary> get the symbolic color name for this hexadecimal content</summary>
		public static System.String Nt(System.String uY)
		{
			
			if (uY == ( null ))
			{
				return null;
			}
			
			if (uY[0] == '#')
			{
				uY = System.StringEx.JavaSubstring(uY, 1, uY.Length);
			}
			
			uY = uY.ToUpper();
			System.String allcol = NameTables.allColorsNames;
			if (System.StringEx.JavaIndexOf(allcol, "=" + uY + ";") > - 1)
			{
				int c = System.StringEx.JavaIndexOf(allcol, "=" + uY + ";");
				// The ';' before the match opens the name, which runs from p+1 up to the '=' at c.
				int p = allcol.LastIndexOf(";", c);
				return System.StringEx.JavaSubstring(allcol, p + 1, c);
			}
			// With no matching name, the upper-cased hex comes back without '#'.
			return uY;
		}
	}
}
