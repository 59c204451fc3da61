using System;

namespace quaberia
{
	/// <summary>
	/// The LaTeX pass for \phantom: LatexCommandMarkers turns each \phantom into a marker
	/// group, and aN replaces each marker and the argument after it with an mphantom element
	/// (LatexPhantom), so the argument takes its room but is not drawn.
	/// </summary>
	public class LatexPhantoms
	{
		private static string phantomCommand = "\\latexPhantom";

		private static string phantomNames = "|phantom|";

		/// <summary>
		/// The command names; the leading and trailing bars give empty first and last entries.
		/// </summary>
		public static string[] getKeywords()
		{
			return phantomNames.Split(new char[] { '|' });
		}

		public static string getPrefix()
		{
			return phantomCommand;
		}

		/// <summary>
		/// Replaces each phantom marker that has an argument after it by an mphantom of that
		/// argument, then does the same in every child.
		/// </summary>
		public static void aN(LatexNode node)
		{
			XP children = node.us();
			for (int i = 0; i < children.size(); i++)
			{
				LatexNode child = (LatexNode)children.@get(i);
				if (child is LatexBlock && i < children.size() - 1)
				{
					string text = child.kq();
					if (text != null && text.IndexOf(phantomCommand, StringComparison.Ordinal) == 0)
					{
						LatexNode argument = (LatexNode)children.@get(i + 1);
						LatexNode phantom = new LatexPhantom(argument);
						children.@remove(i);
						children.@remove(i);
						children.@add(i, phantom);
					}
				}
			}
			for (int i = 0; i < children.size(); i++)
			{
				aN((LatexNode)children.@get(i));
			}
		}
	}
}
