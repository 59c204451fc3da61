/*
 * Turns a token element's text into LaTeX. A text listed in the NameTables.WY command table comes
 * back as a backslash command with no further changes. Any other text has its dollar signs escaped
 * (and its hash signs too when v9.uR() is true) and then passes through H.bu. Under uR, a text
 * containing a space, or one with a mathvariant other than italic, is wrapped in the text command
 * that textCommand picks for the variant.
 */
using System;

namespace quaberia
{

	/// <summary>
	/// Generates LaTeX code from a MathML ms object.
	/// </summary>
	public class TokenWriter : ElementWriter
	{

		public override string ToLatex(MathMLElement E1, DN v9)
		{
			TokenElement element = (TokenElement)E1;
			string text = element.kq();
			// A text t found in the table gives "\t" at once, so none of the escaping below is
			// applied to it.
			if (isCommand(text))
			{
				return "\\" + text;
			}
			// Dollar signs are escaped in every case, while hash signs are escaped only when
			// v9.uR() is true.
			text = WJ.fL(text, "$", "\\$");
			if (v9.uR())
			{
				text = WJ.fL(text, "#", "\\#");
			}
			text = H.bu(text);
			if (v9.uR())
			{
				// A space forces wrapping even without a mathvariant: the null variant falls
				// through to "text", so "a b" gives "\text{a b}".
				if (System.StringEx.JavaIndexOf(text, " ") > - 1)
				{
					return "\\" + textCommand(element.GetAttribute("mathvariant")) + "{" + text + "}";
				}
				if (element.GetAttribute("mathvariant") != null)
				{
					string variant = element.GetAttribute("mathvariant");
					// An italic variant leaves the text bare. Other variants wrap it, so "bold"
					// with "x" gives "\textbf{x}".
					if (!"italic".Equals(variant))
					{
						return "\\" + textCommand(variant) + "{" + text + "}";
					}
				}
			}
			return text;
		}

		/// <summary>
		/// Any value not listed here, null included, maps to the plain "text" command.
		/// </summary>
		private static string textCommand(string variant)
		{
			if ("normal".Equals(variant))
			{
				return "textnormal";
			}
			if ("italic".Equals(variant))
			{
				return "textit";
			}
			if ("bold".Equals(variant))
			{
				return "textbf";
			}
			if ("bold-italic".Equals(variant))
			{
				return "textbi";
			}
			if ("monospace".Equals(variant))
			{
				return "texttt";
			}
			if ("sans-serif".Equals(variant))
			{
				return "textsf";
			}
			if ("script".Equals(variant))
			{
				return "textcal";
			}
			if ("double-struck".Equals(variant))
			{
				return "textbb";
			}
			return "text";
		}

		private static bool isCommand(string name)
		{
			string[] commands = NameTables.WY.Split(',');
			foreach (string command in commands)
			{
				// Empty entries, such as one left by a trailing comma, are skipped, so an empty
				// token text never counts as a command.
				if (command.Length > 0 && command.Equals(name))
				{
					return true;
				}
			}
			return false;
		}
	}

}
