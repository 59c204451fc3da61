/*
 * Wraps math-mode content in an mstyle. When Tw().gP() is null, it surrounds that mstyle with
 * spacing: a leading newline break unless inline, then a fixed-width mspace, then a trailing
 * newline break unless inline.
 */
namespace quaberia
{
	public class LatexMathMode : LatexBlock
	{
		private bool inlineMode = false;
		/// <summary>
		/// Written as the mspace width with no unit, e.g. width='80'.
		/// </summary>
		private int spaceWidth = 80;
		private string text = "";
		public LatexMathMode() : base("mathmode")
		{
			Tw().dP("italic");
		}
		public virtual bool gO()
		{
			return inlineMode;
		}
		
		public virtual void hO(bool value)
		{
			inlineMode = value;
		}
		public virtual string kD()
		{
			return text;
		}
		
		public virtual void lD(string value)
		{
			text = value;
		}
		public override string rN()
		{
			AQ result = new AQ("");
			string attributes = base.rN();
			result.append(attributes);
			if (Tw().gP() != null)
			{
				// displaystyle='false' is added only when gP() is set, the same case in which ToMathML
				// leaves out the spacing.
				result.append(" displaystyle='false'");
			}
			return result.ex();
		}
		public override string ToMathML(int level)
		{
			AQ result = new AQ("");
			if (Tw().gP() == null)
			{
				if (!inlineMode)
				{
					result.append(fw(level) + "<mspace linebreak='newline'></mspace>\n");
				}
				result.append(fw(level) + "<mspace width='" + spaceWidth + "'></mspace>\n");
			}
			result.append(fw(level) + "<mstyle" + rN() + ">\n");
			bO(result, level);
			result.append(fw(level) + "</mstyle>\n");
			// Uses the same test as the leading break, so inline content, or content where gP() is
			// set, gets no line breaks.
			if (Tw().gP() == null && !inlineMode)
			{
				result.append(fw(level) + "<mspace linebreak='newline'></mspace>\n");
			}
			return result.ex();
		}
	}
	
}
