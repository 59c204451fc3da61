using System;

namespace quaberia
{

	/// <summary>
	/// This is a helper class to perform conversion from parsed LaTeX to MathML.
	/// </summary>
	public class LatexSpaces
	{

		private static string latexSpacePrefix = "\\latexSpace";

		public static string[] getKeywords()
		{
			return NameTables.XY.Split('|');
		}

		public static string getPrefix()
		{
			return latexSpacePrefix;
		}

		public static void cN(LatexNode xX)
		{
			XP children = xX.us();
			for (int i = 0; i < children.size(); i++)
			{
				LatexNode child = (LatexNode)children.@get(i);
				if (child is LatexBlock)
				{
					string key = child.kq();
					// Only keys that begin with the prefix are replaced; the rest after the prefix
					// is the space name.
					if (key != null && System.StringEx.JavaIndexOf(key, latexSpacePrefix) == 0)
					{
						string name = System.StringEx.JavaSubstring(key, latexSpacePrefix.Length, key.Length);
						string width = lookupWidth(name);
						LatexSpace space = createSpace(width);
						// Replaces in place so the index stays valid, then recurses into the new
						// child as well.
						children.@remove(i);
						children.@add(i, space);
					}
				}
				cN(child);
			}
		}

		private static LatexSpace createSpace(string key)
		{
			bool isNewline = false;
			if ("newline".Equals(key))
			{
				isNewline = true;
			}
			return new LatexSpace(key, isNewline);
		}

		private static string lookupWidth(string name)
		{
			string[] names = NameTables.XY.Split('|');
			string[] widths = NameTables.YY.Split('|');
			for (int index = 0; index < names.Length; index++)
			{
				// Names and widths are parallel lists; an unknown name gets 1em.
				if (name.Equals(names[index]))
				{
					return widths[index];
				}
			}
			return "1em";
		}

		/// <summary>
		/// This method replaces \xyz constructs with <mspace/>
		/// where xyz is a LaTeX space name. </summary>
		/// <param name="m8"> the root element of the MathML parse tree. </param>
		public static void fN(LatexNode m8)
		{
			string[] names = NameTables.XY.Split('|');
			string[] spaceNames = NameTables.YY.Split('|');
			XP children = m8.us();
			for (int i = 0; i < children.size(); i++)
			{
				LatexNode child = (LatexNode)children.@get(i);
				if (child is LatexText)
				{
					string text = child.kq();
					for (int index = 0; index < names.Length; index++)
					{
						// Text before the first match stays in the child; the space and any
						// non-blank remainder are inserted right after it.
						if (names[index].Length > 0 && System.StringEx.JavaIndexOf(text, "\\" + names[index]) > -1)
						{
							int position = System.StringEx.JavaIndexOf(text, "\\" + names[index]);
							child.cD(System.StringEx.JavaSubstring(text, 0, position));
							LatexSpace space = createSpace(spaceNames[index]);
							children.@add(i + 1, space);
							// Skips the backslash plus the name; a blank remainder is dropped.
							string rest = System.StringEx.JavaSubstring(text, position + 1 + names[index].Length, text.Length);
							if (WJ.eL(rest).Length > 0)
							{
								LatexText restText = new LatexText();
								restText.cD(rest);
								children.@add(i + 2, restText);
							}
							// The remaining names are searched for in the text left before the match.
							text = child.kq();
						}
					}
				}
			}
		}
	}

}
