using System;

namespace quaberia
{

	/// <summary>
	/// The LatexRoots class turns root commands in the LaTeX object tree into root elements.
	/// </summary>
	public class LatexRoots
	{
		private static string rootCommand = "\\latexRoot";

		private static string rootNames = "|sqrt|";

		/// <summary>
		/// Returns a string array.
		/// </summary>
		/// <returns> Is the string array. </returns>
		public static string[] getKeywords()
		{
			// The leading and trailing bars give empty first and last entries.
			return rootNames.Split(new char[] {'|'});
		}

		/// <summary>
		/// Returns a string with the backslash "\latexRoot".
		/// </summary>
		/// <returns> Is the string with the backslash "\latexRoot". </returns>
		public static string getPrefix()
		{
			return rootCommand;
		}

		/// <summary>
		/// Replaces each root command and its argument (with an optional [index]) by a root element,
		/// recursively for all children.
		/// </summary>
		/// <param name="xX"> is the LaTeX object. </param>
		public static void bN(LatexNode xX)
		{
			XP v = xX.us();
			for (int i = 0; i < v.size(); i++)
			{
				LatexNode ox = (LatexNode) v.@get(i);
				// A root command must have at least one sibling after it to act as its argument.
				if (ox is LatexBlock && i < (v.size() - 1))
				{
					string value = ox.kq();
					if (value != null && value.IndexOf(rootCommand, StringComparison.Ordinal) == 0)
					{
						string strOption = null;
						LatexNode nextOx = (LatexNode) v.@get(i + 1);
						// An optional [index] is taken only when a further sibling exists after
						// it, and its brackets are stripped.
						if (i < (v.size() - 2))
						{
							string str = nextOx.kq();
							if (str != null && str.IndexOf("[", StringComparison.Ordinal) == 0 && str.IndexOf("]", StringComparison.Ordinal) == (str.Length - 1))
							{
								strOption = str.Substring(1, (str.Length - 1) - 1);
								nextOx = (LatexNode) v.@get(i + 2);
								// Drops the command first, so the two removals below take out the
								// index and the argument.
								v.@remove(i);
							}
						}
						LatexNode latexRoot = new LatexRoot(nextOx, strOption);
						v.@remove(i);
						v.@remove(i);
						// The new root element takes the command's place, so later siblings shift
						// left by one or two.
						v.@add(i, latexRoot);
					}
				}
			}
			// Children are processed only after this level has been rewritten, so new root
			// elements are visited too.
			for (int i = 0; i < v.size(); i++)
			{
				LatexNode ox = (LatexNode) v.@get(i);
				bN(ox);
			}
		}
	}
}
