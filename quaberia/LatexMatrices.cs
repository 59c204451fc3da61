/*
 * Rewrites matrix-like LaTeX environments into marked groups before parsing, then rebuilds them as
 * LatexMatrix nodes in the parsed tree. fM replaces each begin command with a group holding the
 * marker, the environment name and a T/F flag, and each end command with a closing brace, so the
 * body becomes the next sibling group. vM then finds blocks whose text starts with the marker and
 * merges each with that sibling into a LatexMatrix.
 */
using System;

namespace quaberia
{
	public class LatexMatrices
	{
		public static string j8 = "\\matrixLatex";

		public static string l8 = "|array|smallmatrix|matrix|matrix*|pmatrix|pmatrix*|bmatrix|bmatrix*|Bmatrix|Bmatrix*|vmatrix|vmatrix*|Vmatrix|Vmatrix*|cases|";

		public static string fM(string latex)
		{
			string[] environments = l8.Split('|');
			foreach (string environment in environments)
			{
				if (environment.Length > 0)
				{
					latex = MarkEnvironment(latex, "begin{" + environment + "}", environment, true);
					latex = MarkEnvironment(latex, "end{" + environment + "}", environment, false);
				}
			}
			return latex;
		}

		private static string MarkEnvironment(string latex, string key, string environment, bool isBegin)
		{
			int position = 0;
			string text;
			// The search string starts with a backslash, so the key begins at position + 1 and the
			// character after the key sits at position + 1 + key.Length.
			while ((position = latex.IndexOf("\\" + key, position)) != -1)
			{
				text = "F";
				if (environment.IndexOf("*") > -1)
				{
					// Reads the character after the key only when the key does not end the string.
					if (position + key.Length + 1 < latex.Length && latex[position + key.Length + 1] == '[')
					{
						text = "T";
						// For starred environments the optional bracket argument is handed to
						// WJ.gL with brace replacements, so it reads as a group.
						latex = WJ.gL(latex, position, "[", "{");
						latex = WJ.gL(latex, position, "]", "}");
					}
				}
				else if (position + key.Length + 1 < latex.Length && latex[position + key.Length + 1] == '{')
				{
					text = "T";
				}
				if (isBegin)
				{
					// For \begin{array}{cc} this yields {\matrixLatexarrayT}{{cc}, opening the
					// body group that the matching end brace closes.
					latex = latex.Substring(0, position) + "{" + j8 + environment + text + "}{" + latex.Substring(position + 1 + key.Length, latex.Length - (position + 1 + key.Length));
					// Skips the inserted text: opening brace, marker, name, flag and "}{" give j8
					// + name + 4, so 12 + 5 + 4 = 21 for array.
					position = position + j8.Length + environment.Length + 4;
				}
				else
				{
					latex = latex.Substring(0, position) + "}" + latex.Substring(position + 1 + key.Length, latex.Length - (position + 1 + key.Length));
					position++;
				}
			}
			return latex;
		}

		public static void vM(LatexNode node)
		{
			XP children = node.us();
			for (int i = 0; i < children.size(); i++)
			{
				LatexNode child = (LatexNode)children.@get(i);
				if (child is LatexBlock && i < children.size() - 1)
				{
					string text = child.kq();
					if (text != null && text.IndexOf(j8) == 0)
					{
						// Splits the remainder into name and flag, e.g. "bmatrixF" gives bmatrix
						// and F.
						string text2 = text.Substring(j8.Length, text.Length - j8.Length);
						bool flag = false;
						string text3 = text2.Substring(0, text2.Length - 1);
						string text4 = text2.Substring(text3.Length, text2.Length - text3.Length);
						if ("T".Equals(text4))
						{
							flag = true;
						}
						LatexMatrix matrix = new LatexMatrix(text3);
						LatexNode body = (LatexNode)children.@get(i + 1);
						XP rows = body.us();
						for (int j = 0; j < rows.size(); j++)
						{
							LatexNode row = (LatexNode)rows.@get(j);
							// With flag T, the body's first child is the column or option group
							// and goes to iO rather than into the rows.
							if (flag && j == 0)
							{
								matrix.iO(row.kq());
							}
							else
							{
								matrix.us().@add(row);
							}
						}
						// Removing at i twice drops the marker block and its body; the step back
						// rechecks the new matrix's position.
						children.@remove(i);
						children.@remove(i);
						children.@add(i, matrix);
						i--;
					}
				}
			}
			// Recursion runs after merging, so it also descends into each new matrix's rows.
			children = node.us();
			for (int i = 0; i < children.size(); i++)
			{
				LatexNode child = (LatexNode)children.@get(i);
				vM(child);
			}
		}
	}

}
