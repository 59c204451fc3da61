namespace quaberia
{
	/// <summary>
	/// The LaTeX script element that LatexSubSuperscripts builds from a base and its _ and ^
	/// arguments (and \prescript). Each part is kept, wrapped in a block, in the children in the
	/// order base, subscript, superscript, presubscript, presuperscript, so the later passes reach
	/// them. It is written as msub/msup/msubsup, as munder/mover/munderover with \limits (or for a
	/// large operator with movable limits, such as a sum, when neither \limits nor \nolimits is
	/// given: the layout then decides by the display style), or as mmultiscripts when there are prescripts.
	/// </summary>
	public class LatexScripts : LatexBlock
	{
		private LatexNode baseNode;

		private LatexNode subscript;

		private LatexNode superscript;

		private LatexNode preSubscript;

		private LatexNode preSuperscript;

		private string limits;

		public LatexScripts(LatexNode baseToken) : base("multi")
		{
			baseNode = Wrap(baseToken);
			Rebuild();
		}

		private static LatexNode Wrap(LatexNode part)
		{
			if (part == null)
			{
				return null;
			}
			LatexBlock block = new LatexBlock("block");
			block.us().@add(part);
			return block;
		}

		private void Rebuild()
		{
			XP parts = us();
			parts.clear();
			parts.@add(baseNode);
			if (subscript != null)
			{
				parts.@add(subscript);
			}
			if (superscript != null)
			{
				parts.@add(superscript);
			}
			if (preSubscript != null)
			{
				parts.@add(preSubscript);
			}
			if (preSuperscript != null)
			{
				parts.@add(preSuperscript);
			}
		}

		public virtual void setSubscript(LatexNode part)
		{
			subscript = Wrap(part);
			Rebuild();
		}

		public virtual void setSuperscript(LatexNode part)
		{
			superscript = Wrap(part);
			Rebuild();
		}

		public virtual void setPreSubscript(LatexNode part)
		{
			preSubscript = Wrap(part);
			Rebuild();
		}

		public virtual void setPreSuperscript(LatexNode part)
		{
			preSuperscript = Wrap(part);
			Rebuild();
		}

		/// <summary>
		/// "limits", "nolimits" or null.
		/// </summary>
		public virtual void setLimits(string value)
		{
			limits = value;
		}

		/// <summary>
		/// Whether the scripts go above and below the base.
		/// </summary>
		private bool AboveBelow(LatexNode baseToken)
		{
			if ("limits".Equals(limits))
			{
				return true;
			}
			if ("nolimits".Equals(limits))
			{
				return false;
			}
			string text = Text(baseToken);
			if (text == null)
			{
				return false;
			}
			OperatorEntry entry = OperatorTables.Fu(text);
			return entry != null && entry.qH() && entry.rH();
		}

		/// <summary>
		/// The text of a part that is a single text node, looking through blocks of one child.
		/// </summary>
		private static string Text(LatexNode part)
		{
			while (part != null)
			{
				if (part.kq() != null)
				{
					return WJ.eL(part.kq());
				}
				if (part.us().size() != 1)
				{
					return null;
				}
				part = (LatexNode)part.us().@get(0);
			}
			return null;
		}

		public override string ToMathML(int level)
		{
			XP parts = us();
			int index = 0;
			LatexNode baseToken = (LatexNode)parts.@get(index++);
			LatexNode sub = subscript != null ? (LatexNode)parts.@get(index++) : null;
			LatexNode sup = superscript != null ? (LatexNode)parts.@get(index++) : null;
			LatexNode preSub = preSubscript != null ? (LatexNode)parts.@get(index++) : null;
			LatexNode preSup = preSuperscript != null ? (LatexNode)parts.@get(index++) : null;
			AQ sb = new AQ("");
			if (preSub != null || preSup != null)
			{
				sb.append(fw(level) + "<mmultiscripts" + rN() + ">\n");
				sb.append(baseToken.ToMathML(level + 1));
				sb.append(Part(sub, level + 1));
				sb.append(Part(sup, level + 1));
				sb.append(fw(level + 1) + "<mprescripts></mprescripts>\n");
				sb.append(Part(preSub, level + 1));
				sb.append(Part(preSup, level + 1));
				sb.append(fw(level) + "</mmultiscripts>\n");
				return sb.ex();
			}
			bool aboveBelow = AboveBelow(baseToken);
			string tag;
			if (sub != null && sup != null)
			{
				tag = aboveBelow ? "munderover" : "msubsup";
			}
			else if (sub != null)
			{
				tag = aboveBelow ? "munder" : "msub";
			}
			else if (sup != null)
			{
				tag = aboveBelow ? "mover" : "msup";
			}
			else
			{
				return baseToken.ToMathML(level);
			}
			sb.append(fw(level) + "<" + tag + rN() + ">\n");
			sb.append(baseToken.ToMathML(level + 1));
			if (sub != null)
			{
				sb.append(sub.ToMathML(level + 1));
			}
			if (sup != null)
			{
				sb.append(sup.ToMathML(level + 1));
			}
			sb.append(fw(level) + "</" + tag + ">\n");
			return sb.ex();
		}

		private string Part(LatexNode part, int level)
		{
			if (part == null)
			{
				return fw(level) + "<none></none>\n";
			}
			return part.ToMathML(level);
		}
	}
}
