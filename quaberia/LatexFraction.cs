namespace quaberia
{
	/// <summary>
	/// The LaTeX fraction element that LatexFractions builds from \frac, \binom, \sfrac
	/// and \cfrac with their two arguments (kept, wrapped in blocks, as the two children): an
	/// mfrac; \binom has no bar and parentheses around, \sfrac is written bevelled, and \cfrac
	/// keeps its parts in display style.
	/// </summary>
	public class LatexFraction : LatexBlock
	{
		private bool binom;

		private bool sfrac;

		private bool cfrac;

		public LatexFraction(LatexNode numerator, LatexNode denominator, bool binom, bool sfrac, bool cfrac) : base("mfrac")
		{
			this.binom = binom;
			this.sfrac = sfrac;
			this.cfrac = cfrac;
			us().@add(Wrap(numerator));
			us().@add(Wrap(denominator));
		}

		private static LatexNode Wrap(LatexNode part)
		{
			LatexBlock block = new LatexBlock("block");
			block.us().@add(part);
			return block;
		}

		public override string ToMathML(int level)
		{
			LatexNode numerator = (LatexNode)us().@get(0);
			LatexNode denominator = (LatexNode)us().@get(1);
			AQ sb = new AQ("");
			int inner = level;
			if (binom)
			{
				sb.append(fw(level) + "<mfenced open='(' close=')'" + rN() + ">\n");
				inner = level + 1;
			}
			string attributes = binom ? " linethickness='0'" : rN();
			if (sfrac)
			{
				attributes += " bevelled='true'";
			}
			sb.append(fw(inner) + "<mfrac" + attributes + ">\n");
			sb.append(Part(numerator, inner + 1));
			sb.append(Part(denominator, inner + 1));
			sb.append(fw(inner) + "</mfrac>\n");
			if (binom)
			{
				sb.append(fw(level) + "</mfenced>\n");
			}
			return sb.ex();
		}

		private string Part(LatexNode part, int level)
		{
			if (!cfrac)
			{
				return part.ToMathML(level);
			}
			return fw(level) + "<mstyle displaystyle='true'>\n" + part.ToMathML(level + 1) + fw(level) + "</mstyle>\n";
		}
	}
}
