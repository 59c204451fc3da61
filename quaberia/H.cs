/*
 * Converts text to LaTeX and classifies single tokens using shared name tables. Name lookups
 * search the pipe-delimited string NameTables.latexEntities. Wt first tries the code-to-name lists
 * zY and yY, built on first use from NameTables.MY and LY, and then falls back to that string. bu
 * walks a string and sends each character above 127 through Vt and Wt, falling back to
 * CharacterEntities.du.
 */
using System;
namespace quaberia
{
	public class H
	{
		/// <summary>
		/// These are parallel lists: yY[i] is the name for the normalized code in zY[i], and both
		/// are filled together.
		/// </summary>
		public static XP yY = new JavaArrayList();
		public static XP zY = new JavaArrayList();
		public static bool Rt(string name)
		{
			string text = NameTables.latexEntities;
			// Only the leading pipe is required, so a name that is a prefix of a longer entry also
			// matches; St requires both pipes.
			return text.IndexOf("|" + name, StringComparison.Ordinal) > -1;
		}
		public static bool St(string name)
		{
			return NameTables.latexEntities.IndexOf("|" + name + "|", StringComparison.Ordinal) > -1;
		}
		public static string Tt(string name)
		{
			string text = H.Ut(name);
			if (text == null)
			{
				return null;
			}
			return E.Ft(text);
		}
		public static string Ut(string name)
		{
			string latexEntities = NameTables.latexEntities;
			int index = latexEntities.IndexOf("|" + name + "|", StringComparison.Ordinal);
			if (index == -1)
			{
				return null;
			}
			// Returns the field just left of the match, e.g. "|x|name|" gives "x".
			int start = latexEntities.LastIndexOf("|", index - 1);
			return latexEntities.Substring(start + 1, (int)(index - start - 1));
		}
		public static string Vt(string text)
		{
			if (text.Length < 1)
			{
				return "";
			}
			int code = (int)text[0];
			// Only the first character is converted; the rest of text is ignored.
			string hex = FN.Jt(code).ToUpper();
			return H.Wt(hex);
		}
		public static string Wt(string code)
		{
			// Strips leading zeros, e.g. "00AB" becomes "AB".
			for (; code.IndexOf("0", StringComparison.Ordinal) == 0; code = code.Substring(1, (int)(code.Length - 1)))
			{
			}
			// MY and LY are split on commas and paired by index, so LY needs at least as many
			// entries as MY.
			if (zY.size() == 0)
			{
				string[] codes = NameTables.MY.Split(new Char[]{','});
				string[] names = NameTables.LY.Split(new Char[]{','});
				for (int i = 0; i < codes.Length; i++)
				{
					string normalized = CharacterEntities.ku(codes[i]);
					
					zY.@add(normalized);
					
					yY.@add(names[i]);
				}
			}
			for (int i = 0; i < zY.size(); i++)
			{
				if (code.Equals((String)zY.@get(i)))
				{
					return "\\" + (string)yY.@get(i);
				}
			}
			string entities = NameTables.latexEntities;
			int start = entities.IndexOf("|" + code + "|", StringComparison.Ordinal);
			if (start == -1)
			{
				return "";
			}
			// Skips the code and its two pipes, so the result is the field to the right of the
			// code.
			start = start + code.Length + 2;
			int end = entities.IndexOf("|", start, StringComparison.Ordinal);
			return entities.Substring(start, (int)(end - start));
		}
		public static bool Xt(string c)
		{
			if (c == null || c.Length != 1)
			{
				return false;
			}
			int code = (int)c[0];
			string hex = FN.Jt(code).ToUpper();
			if ("23DF".Equals(hex) || "FE38".Equals(hex))
			{
				return true;
			}
			if ("23DE".Equals(hex) || "FE37".Equals(hex))
			{
				return true;
			}
			return false;
		}
		public static bool Yt(string c)
		{
			if (c == null || c.Length < 1)
			{
				return false;
			}
			if (c.Equals("\\tbrk"))
			{
				return true;
			}
			if (c.Equals("\\bbrk"))
			{
				return true;
			}
			return false;
		}
		public static bool Zt(string c)
		{
			if (c == null || c.Length < 1)
			{
				return false;
			}
			if (c.Equals("\\to"))
			{
				return true;
			}
			int code = (int)c[0];
			return code == 8594;
		}
		public static bool au(string c)
		{
			if (c == null || c.Length < 1)
			{
				return false;
			}
			return c.Equals(".");
		}
		public static string bu(string text)
		{
			if (text == null)
			{
				return "";
			}
			AQ result = new AQ("");
			for (int i = 0; i < text.Length; i++)
			{
				char ch = text[i];
				int code = (int)text[i];
				// Code 160 becomes a plain space and is then emitted as ASCII.
				if (code == 160)
				{
					code = 32;
					ch = ' ';
				}
				if (code == 8739)
				{
					result.append(string.Concat(ch));
				}
				else if (code > 127)
				{
					// Table lookup comes first, then du with a backslash added, and otherwise the
					// character passes through.
					string latex = H.Vt(string.Concat(ch));
					if (latex.Length > 0)
					{
						result.append(latex);
					}
					else
					{
						latex = CharacterEntities.du(code);
						if (latex.Length > 0)
						{
							result.append("\\" + latex);
						}
						else
						{
							result.append(string.Concat(ch));
						}
					}
				}
				else
				{
					result.append(string.Concat(ch));
				}
			}
			return result.ex();
		}
	}
	
}
