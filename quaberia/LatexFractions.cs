/*
 * Rewrites a LaTeX node tree in place, turning each prefixed fraction command and the two nodes
 * after it into one LatexFraction.
 */
using System;
namespace quaberia
{
	public class LatexFractions
	{
		private static string fracPrefix = "\\latexFrac";
		private static string fracNames = "|frac|binom|sfrac|cfrac|";
		
		public static string[] getKeywords()
		{
			// The outer bars make Split return empty first and last entries, so the array holds
			// six strings.
			return fracNames.Split('|');
		}
		
		public static string getPrefix()
		{
			return fracPrefix;
		}
		
		/// <summary>
		/// Replaces each "\latexFrac&lt;name&gt;" command and its next two siblings with one LatexFraction
		/// node, then recurses into every child. The command must have two siblings after it.
		/// </summary>
		public static void mM(LatexNode node)
		{
			XP children = node.us();
			bool binom = false;
			bool sfrac = false;
			bool cfrac = false;
			for (int i = 0; i < children.size(); i++)
			{
				LatexNode child = (LatexNode) children.@get(i);
				// Needs two following siblings, so a command in either of the last two slots stays
				// unchanged.
				if (child is LatexBlock && i < children.size() - 2)
				{
					string command = child.kq();
					if (command != null && System.StringEx.JavaIndexOf(command, fracPrefix) == 0)
					{
						// For \latexFracbinom the name is binom; frac or an unknown name leaves
						// all three flags false.
						string name = System.StringEx.JavaSubstring(command, fracPrefix.Length, command.Length);
						binom = "binom".Equals(name);
						sfrac = "sfrac".Equals(name);
						cfrac = "cfrac".Equals(name);
						LatexNode numerator = (LatexNode) children.@get(i + 1);
						LatexNode denominator = (LatexNode) children.@get(i + 2);
						child = new LatexFraction(numerator, denominator, binom, sfrac, cfrac);
						// Each removal shifts the list left, so three removals at i drop the
						// command and both operands.
						children.@remove(i);
						children.@remove(i);
						children.@remove(i);
						children.@add(i, child);
					}
				}
				LatexFractions.mM(child);
			}
			return ;
		}
	}
}
