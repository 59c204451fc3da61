/*
 * Restructures a LaTeX token tree so that sub- and superscripts become LatexScripts nodes.
 * bracketScriptArguments braces the operands of _ and ^ in direct math-mode children. The two
 * build passes recurse into every child and edit each child list in place, stepping the index back
 * so a new node is revisited.
 */
using System;

namespace quaberia
{

	public class LatexSubSuperscripts
	{
		/// <summary>
		/// The string starts and ends with a bar, so the split yields five items: an empty one at
		/// each end and three words between.
		/// </summary>
		private static string keywords = "|nolimits|limits|prescript|";
		private static string latexSubSupPrefix = "\\latexSubSup";

		public static string[] getKeywords()
		{
			return keywords.Split(new char[] { '|' });
		}

		public static string getPrefix()
		{
			return latexSubSupPrefix;
		}

		public static void bracketScriptArguments(LatexNode root)
		{
			XP contents = root.us();
			for (int i = 0; i < contents.size(); i++)
			{
				LatexNode token = (LatexNode) contents.get(i);
				if (token is LatexMathMode)
				{
					string text = token.kq();
					text = bracketAround(text, "_");
					text = bracketAround(text, "^");
					token.cD(text);
				}
			}
		}

		/// <summary>
		/// At each occurrence of key, both sides pass through WJ.eL. An unbraced character just
		/// before or after is then wrapped in braces. If eL leaves the text unchanged, a_b becomes
		/// {a}_{b}, and the search resumes past the key.
		/// </summary>
		private static string bracketAround(string text, string key)
		{
			int pos = -1;
			while (true)
			{
				pos = text.IndexOf(key, Math.Max(pos, 0), StringComparison.Ordinal);
				if (pos == -1)
				{
					break;
				}
				string before = text.Substring(0, pos);
				string after = text.Substring(pos + 1);
				before = WJ.eL(before);
				after = WJ.eL(after);
				text = before + key + after;
				pos = before.Length;
				if (pos > 0)
				{
					char previous = text[pos - 1];
					if (previous != '}')
					{
						text = text.Substring(0, pos - 1) + "{" + previous + "}" + text.Substring(pos);
						pos += 2;
					}
				}
				if (pos < text.Length - 1)
				{
					char next = text[pos + 1];
					if (next != '{')
					{
						text = text.Substring(0, pos + 1) + "{" + next + "}" + text.Substring(pos + 2);
					}
				}
				pos += key.Length;
			}
			return text;
		}

		/// <summary>
		/// Folds previous, operator and next into an LatexScripts. An existing LatexScripts is reused, so x_a^b builds
		/// a single node. A preceding limits prefix token is consumed and its suffix becomes the
		/// limits value. The operator must have a neighbour on both sides.
		/// </summary>
		public static void buildSubSups(LatexNode root)
		{
			XP contents = root.us();
			for (int i = 0; i < contents.size(); i++)
			{
				LatexNode token = (LatexNode) contents.get(i);
				if (i > 0 && i < contents.size() - 1 && token is LatexBlock)
				{
					string text = token.kq();
					if (text != null)
					{
						if ("_".Equals(text) || "^".Equals(text))
						{
							LatexNode previous = (LatexNode) contents.get(i - 1);
							LatexNode next = (LatexNode) contents.get(i + 1);
							contents.remove(i + 1);
							contents.remove(i);
							LatexScripts subSup = null;
							if (previous is LatexScripts)
							{
								subSup = (LatexScripts) previous;
							}
							else
							{
								string limits = null;
								// For \latexSubSupnolimits the stored suffix is nolimits; i > 1
								// guarantees that a base exists at i - 2.
								if (previous.kq() != null && previous.kq().IndexOf(latexSubSupPrefix, StringComparison.Ordinal) == 0 && i > 1)
								{
									limits = previous.kq();
									limits = limits.Substring(latexSubSupPrefix.Length);
									previous = (LatexNode) contents.get(i - 2);
								}
								subSup = new LatexScripts(previous);
								subSup.setLimits(limits);
								// Whatever sits at i - 1, base or marker, is replaced by the node.
								// With a marker, removing the base at i - 2 then leaves the node
								// at i - 2.
								contents.remove(i - 1);
								contents.add(i - 1, subSup);
								if (limits != null)
								{
									contents.remove(i - 2);
								}
							}
							if ("_".Equals(text))
							{
								subSup.setSubscript(next);
							}
							else
							{
								subSup.setSuperscript(next);
							}
							// After the increment the loop resumes at the node, or one past it
							// when a marker was consumed. A following _ or ^ then finds the node
							// as its previous token and extends it.
							i -= 2;
						}
					}
				}
				buildSubSups(token);
			}
		}

		public static void buildPrescriptsAndBars(LatexNode root)
		{
			XP contents = root.us();
			for (int i = 0; i < contents.size(); i++)
			{
				LatexNode token = (LatexNode) contents.get(i);
				if (i < contents.size() - 1 && token is LatexBlock)
				{
					string text = token.kq();
					if (text != null)
					{
						// The marker takes the next three tokens as pre-superscript, pre-subscript
						// and base, in that order; i < size - 3 ensures all three exist.
						if (text.Equals(latexSubSupPrefix + "prescript") && i < contents.size() - 3)
						{
							LatexBlock preSuperscript = (LatexBlock) contents.get(i + 1);
							LatexBlock preSubscript = (LatexBlock) contents.get(i + 2);
							LatexBlock baseToken = (LatexBlock) contents.get(i + 3);
							LatexScripts subSup = null;
							if (baseToken is LatexScripts)
							{
								subSup = (LatexScripts) baseToken;
							}
							else
							{
								subSup = new LatexScripts(baseToken);
								contents.remove(i + 3);
								contents.add(i + 3, subSup);
							}
							// Removing from the highest index down keeps the lower indices valid,
							// so the node ends at i and i-- revisits it.
							contents.remove(i + 2);
							contents.remove(i + 1);
							contents.remove(i);
							subSup.setPreSubscript(preSubscript);
							subSup.setPreSuperscript(preSuperscript);
							i--;
						}
						else if (text.Equals(latexSubSupPrefix + "bar"))
						{
							// The next token is wrapped with limits set and an overline operator
							// as superscript, and the removed marker leaves the node at i.
							LatexBlock baseToken = (LatexBlock) contents.get(i + 1);
							LatexScripts subSup = new LatexScripts(baseToken);
							subSup.setLimits("limits");
							contents.remove(i + 1);
							contents.add(i + 1, subSup);
							contents.remove(i);
							LatexOperator bar = new LatexOperator(CharacterEntities.fu("&oline;"));
							subSup.setSuperscript(bar);
							i--;
						}
					}
				}
				buildPrescriptsAndBars(token);
			}
		}
	}

}
