/*
 * Rewrites a LaTeX node tree in place. Wherever a LatexBlock whose kq() text is the prefix
 * followed by "bar" has a following sibling, the pair is replaced by a LatexFunction named "bar"
 * that wraps that sibling. getKeywords splits the name list on '|', which leaves an empty entry at
 * each end.
 */
using System;

namespace quaberia
{
	public class LatexHardcodedCommands
	{
		private static string hardcodedNames = "|bar|";
		private static string hardcodedPrefix = "\\latexHardcoded";

		public static string[] getKeywords()
		{
			return hardcodedNames.Split('|');
		}

		public static string getPrefix()
		{
			return hardcodedPrefix;
		}

		public static void oM(LatexNode xX)
		{
			XP children = xX.us();
			for (int index = 0; index < children.size(); index++)
			{
				LatexNode child = (LatexNode)children.get(index);
				// Only LatexBlock children with at least one sibling after them are examined, so index
				// + 1 always exists.
				if (index < children.size() - 1 && child is LatexBlock)
				{
					string text = child.kq();
					if (text != null && text.Equals(hardcodedPrefix + "bar"))
					{
						// The following sibling must be a LatexBlock; anything else makes this
						// cast throw.
						LatexBlock next = (LatexBlock)children.get(index + 1);
						LatexFunction wrapped = new LatexFunction("bar", next);
						children.remove(index + 1);
						children.add(index + 1, wrapped);
						children.remove(index);
						// Example: [marker, block, x] becomes [bar(block), x]; stepping the index
						// back makes the loop revisit position 0, which now holds the new
						// function, while the call below still descends into the removed marker.
						index--;
					}
				}
				oM(child);
			}
		}
	}
}
