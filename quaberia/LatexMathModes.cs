/*
 * Splits the text children of a LaTeX node into text and math-mode children, one delimiter pair at
 * a time, then unescapes dollars in the text that is left. The order in pM matters: $$ is handled
 * before $, so a display pair is not read as two single-dollar spans.
 */
using System;
namespace quaberia
{
	
	
	public class LatexMathModes
	{
		
		public static void  pM(LatexNode m8)
		{
			fixLaTeX(m8, "\\begin{equation}", "\\end{equation}");
			fixLaTeX(m8, "\\begin{math}", "\\end{math}");
			fixLaTeX(m8, "\\begin{displaymath}", "\\end{displaymath}");
			fixLaTeX(m8, "\\[", "\\]");
			fixLaTeX(m8, "\\(", "\\)");
			fixLaTeX(m8, "$$", "$$");
			fixLaTeX(m8, "$", "$");
			fixDoubleDollars(m8);
		}
		
		
		/// <summary> Turns escaped dollars in text children back into dollars
		/// and drops children left empty.
		/// </summary>
		private static void  fixDoubleDollars(LatexNode x8)
		{
			XP acs = x8.us();
			for (int i = 0; i < acs.size(); i++)
			{
				LatexNode child = (LatexNode) acs.get(i);
				System.String str = child.kq();
				if (child is LatexText)
				{
					// translate escaped dollars back
					str = WJ.fL(str, "\\$", "$");
					child.cD(str);
				}
				if (str.Length == 0)
				{
					acs.@remove(i);
					i--;
				}
			}
		}
		
		
		private static void  fixLaTeX(LatexNode x8, System.String start, System.String end)
		{
			bool mangled;
			XP acs = x8.us();
			
			do 
			{
				// Each pass splits at most one child and then restarts, because inserting nodes
				// shifts the indices; the trailing text becomes a new child, so any later
				// delimiters in it are found on the next pass.
				mangled = false;
				for (int i = 0; i < acs.size(); i++)
				{
					LatexNode child = (LatexNode) acs.get(i);
					if (child is LatexText)
					{
						System.String str = child.kq();
						if (str != null)
						{
							int spos = indexOf(str, start, - 1);
							if (spos > - 1)
							{
								// The end is searched for after the start delimiter, so for $ the
								// opening character is not taken as its own close; a start with no
								// end leaves the text unsplit.
								int epos = indexOf(str, end, spos + start.Length);
								if (epos > - 1)
								{
									acs.@remove(i);
									LatexText ds = new LatexText();
									System.String str1 = System.StringEx.JavaSubstring(str, 0, spos);
									ds.cD(str1);
									acs.@add(i, ds);
									LatexMathMode jex = make(System.StringEx.JavaSubstring(str, spos + start.Length, epos), start);
									acs.@add(i + 1, jex);
									LatexText dp = new LatexText();
									str1 = System.StringEx.JavaSubstring(str, epos + end.Length);
									dp.cD(str1);
									acs.@add(i + 2, dp);
									mangled = true;
									break;
								}
							}
						}
					}
				}
			}
			while (mangled);
		}
		
		
		private static int indexOf(System.String str, System.String target, int fromIndex)
		{
			int pos = System.StringEx.JavaIndexOf(str, target, fromIndex);
			while (pos > - 1)
			{
				// Only a single $ skips escaped occurrences: in a\$b$c the $ at index 2 follows a
				// backslash, so the search moves on and returns 4.
				if (target.Equals("$") && pos > 0)
				{
					char c = str[pos - 1];
					if (c == '\\')
					{
						fromIndex = pos + 1;
						pos = System.StringEx.JavaIndexOf(str, target, fromIndex);
					}
					else
					{
						return pos;
					}
				}
				else
				{
					return pos;
				}
			}
			return pos;
		}
		
		
		private static LatexMathMode make(System.String str, System.String start)
		{
			LatexMathMode jexi = new LatexMathMode();
			// The equation form calls hO(true); math, \( and $ set hP("true") on Tw();
			// displaymath, \[ and $$ get neither call.
			if (start.Equals("\\begin{equation}"))
			{
				// displaymath style
				jexi.hO(true);
			}
			else if (start.Equals("\\begin{math}") || start.Equals("\\(") || start.Equals("$"))
			{
				jexi.Tw().hP("true");
			}
			// convert the content
			str = trimContent(str);
			// The content has already had escaped \$ and \# turned into plain characters.
			jexi.cD(str);
			return jexi;
		}
		
		private static System.String trimContent(System.String str)
		{
			str = WJ.eL(str);
			// handle \$
			str = WJ.fL(str, "\\$", "$");
			str = WJ.fL(str, "\\#", "#");
			return str;
		}
	}
}
