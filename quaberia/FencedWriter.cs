namespace quaberia
{
	/// <summary>
	/// The writer of mfenced: the content between \left and \right fences
	/// in LaTeX, and inside a delimiter object in Office math. The fence operators that mfenced
	/// generated in its lines are left out, since the fences are written around; the generated
	/// separators stay.
	/// </summary>
	public class FencedWriter : RowWriter
	{
		public override string ToLatex(MathMLElement node, DN context)
		{
			FencedElement fenced = (FencedElement)node;
			AQ content = new AQ("");
			XP lines = fenced.us();
			if (lines != null)
			{
				for (int i = 0; i < lines.size(); i++)
				{
					XP items = ((MathMLElement)lines.@get(i)).us();
					if (items == null)
					{
						continue;
					}
					for (int j = 0; j < items.size(); j++)
					{
						MathMLElement item = (MathMLElement)items.@get(j);
						if (IsFence(fenced, item))
						{
							continue;
						}
						content.append(LatexDispatcher.ToLatex(item, context));
					}
				}
			}
			return "\\left" + LatexFence(fenced.Nv()) + " " + WJ.eL(content.ex()) + " \\right" + LatexFence(fenced.Pv());
		}

		public override string parseMath(MathMLElement node, int level, CN settings)
		{
			FencedElement fenced = (FencedElement)node;
			string prefix = settings.mR();
			AQ markup = new AQ("");
			markup.append(rL(level) + "<" + prefix + "d>\n");
			markup.append(rL(level + 1) + "<" + prefix + "dPr>\n");
			markup.append(rL(level + 2) + "<" + prefix + "begChr " + prefix + "val=\"" + Attribute(fenced.Nv()) + "\"/>\n");
			markup.append(rL(level + 2) + "<" + prefix + "endChr " + prefix + "val=\"" + Attribute(fenced.Pv()) + "\"/>\n");
			markup.append(rL(level + 1) + "</" + prefix + "dPr>\n");
			markup.append(rL(level + 1) + "<" + prefix + "e>\n");
			XP lines = fenced.us();
			if (lines != null)
			{
				for (int i = 0; i < lines.size(); i++)
				{
					XP items = ((MathMLElement)lines.@get(i)).us();
					if (items == null)
					{
						continue;
					}
					for (int j = 0; j < items.size(); j++)
					{
						MathMLElement item = (MathMLElement)items.@get(j);
						if (!IsFence(fenced, item))
						{
							markup.append(OfficeMathConverter.ToOfficeMath(item, level + 2, NestedSettings(settings)));
						}
					}
				}
			}
			markup.append(rL(level + 1) + "</" + prefix + "e>\n");
			markup.append(rL(level) + "</" + prefix + "d>\n");
			return markup.ex();
		}

		/// <summary>
		/// Whether the item is one of the fence operators mfenced generated.
		/// </summary>
		private static bool IsFence(FencedElement fenced, MathMLElement item)
		{
			if (!(item is OperatorElement) || !item.IsGenerated())
			{
				return false;
			}
			string text = ((OperatorElement)item).kq();
			return text.Equals(fenced.Nv()) || text.Equals(fenced.Pv());
		}

		/// <summary>
		/// A fence in LaTeX: an empty fence is ".", a brace is escaped, any other non-ASCII
		/// character is written as its command.
		/// </summary>
		private static string LatexFence(string fence)
		{
			if (fence == null || fence.Length == 0)
			{
				return ".";
			}
			if (fence.Equals("{") || fence.Equals("}"))
			{
				return "\\" + fence;
			}
			return H.bu(fence);
		}

		private static string Attribute(string text)
		{
			if (text == null)
			{
				return "";
			}
			text = WJ.fL(text, "&", "&amp;");
			text = WJ.fL(text, "<", "&lt;");
			text = WJ.fL(text, "\"", "&quot;");
			return text;
		}
	}
}
