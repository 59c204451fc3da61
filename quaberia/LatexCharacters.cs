using System;

namespace quaberia
{
	/// <summary>
	/// The LaTeX character pass. dM runs on the whole LaTeX text before it
	/// is parsed and turns the commands that stand for one character (\alpha, \times, \sum ...)
	/// into that character, followed by a space so that the character stays a token of its own;
	/// the braces, the ampersand and the underscore stay commands, since the parser reads the
	/// plain characters as grouping, column and subscript. eM runs on the text of each element
	/// before MathML is written: it turns the commands left into their characters and escapes
	/// the characters that XML reserves. Unknown commands are kept as they are.
	/// </summary>
	public class LatexCharacters
	{
		public static string dM(string text)
		{
			return Convert(text, true);
		}

		public static string eM(string text)
		{
			return Convert(text, false);
		}

		/// <summary>
		/// The characters that dM leaves as commands: { } &amp; _.
		/// </summary>
		private static bool Structural(string hex)
		{
			return "7B".Equals(hex) || "7D".Equals(hex) || "26".Equals(hex) || "5F".Equals(hex);
		}

		private static string Convert(string text, bool beforeParse)
		{
			if (text == null)
			{
				return null;
			}
			AQ result = new AQ("");
			int i = 0;
			while (i < text.Length)
			{
				char c = text[i];
				if (c == '\\' && i + 1 < text.Length)
				{
					char next = text[i + 1];
					if (next == '\\')
					{
						result.append("\\\\");
						i += 2;
						continue;
					}
					int end = i + 2;
					if (char.IsLetter(next))
					{
						while (end < text.Length && char.IsLetter(text[end]))
						{
							end++;
						}
					}
					string command = text.Substring(i, end - i);
					string replacement = null;
					if (command.Equals("\\|"))
					{
						// A bar cannot stand in the entity table, whose fields are separated by bars.
						replacement = E.Ft("2016");
					}
					else
					{
						string hex = H.Ut(command);
						if (hex != null && !(beforeParse && Structural(hex)))
						{
							replacement = E.Ft(hex);
						}
					}
					if (replacement == null)
					{
						result.append(command);
					}
					else if (beforeParse)
					{
						result.append(replacement + (char.IsLetter(next) ? " " : ""));
					}
					else
					{
						result.append(Escape(replacement));
					}
					i = end;
					continue;
				}
				result.append(beforeParse ? c.ToString() : Escape(c.ToString()));
				i++;
			}
			return result.ex();
		}

		private static string Escape(string text)
		{
			if (text.Equals("<"))
			{
				return "&lt;";
			}
			if (text.Equals(">"))
			{
				return "&gt;";
			}
			return text;
		}
	}
}
