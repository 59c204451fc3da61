/*
 * Recursively walks a LaTeX node tree and turns each LatexBlock whose text starts with
 * "\latexFunction" into a FUNCTION node, named by the rest of the text and styled normal.
 * getKeywords splits NameTables.WY on commas.
 */
using System;
namespace quaberia
{
	public class LatexFunctions
	{
		private static string functionPrefix = "\\latexFunction";
		public static string[] getKeywords()
		{
			return NameTables.WY.Split(new Char[]{','});
		}
		public static string getPrefix()
		{
			return LatexFunctions.functionPrefix;
		}
		public static void nM(LatexNode node)
		{
			XP children = node.us();
			for (int i = 0; i < children.size(); i++)
			{
				LatexNode child = (LatexNode)children.@get(i);
				if (child is LatexBlock)
				{
					string text = child.kq();
					if (text != null && text.IndexOf(LatexFunctions.functionPrefix, StringComparison.Ordinal) == 0)
					{
						child.iE("FUNCTION");
						child.cD(text.Substring(LatexFunctions.functionPrefix.Length, (int)(text.Length - LatexFunctions.functionPrefix.Length)));
						child.Tw().dP("normal");
					}
				}
				// Recursion runs for every child, whether converted or not.
				LatexFunctions.nM(child);
			}
		}
	}
	
}
