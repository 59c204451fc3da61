namespace quaberia
{

	public class LatexRoot : LatexBlock
	{

		private bool hasIndex;

		/// <summary>
		/// The radicand is always child 0 and the optional index is child 1, and ToMathML reads them in
		/// that order.
		/// </summary>
		public LatexRoot(LatexNode P5, string W8) : base("mroot")
		{
			us().@add(P5);
			if (W8 != null)
			{
				LatexBlock index = new LatexBlock("block");
				index.cD(W8);
				us().@add(index);
				hasIndex = true;
			}
		}

		public override void oN()
		{
			unwrapSingleChild();
		}

		/// <summary>
		/// A lone block without text is merged into this node through aO and then removed.
		/// </summary>
		private void unwrapSingleChild()
		{
			XP children = us();
			if (children.size() == 1)
			{
				LatexNode child = (LatexNode) children.@get(0);
				if (child is LatexBlock && child.kq() == null && "block".Equals(child.oF()))
				{
					aO(child);
					children.@remove(0);
				}
			}
		}

		public override string ToMathML(int s8)
		{
			AQ sb = new AQ("");
			XP children = us();
			if (hasIndex)
			{
				sb.append(fw(s8) + "<mroot" + rN() + ">\n");
				LatexNode radicand = (LatexNode) children.@get(0);
				sb.append(radicand.ToMathML(s8 + 1));
				LatexNode index = (LatexNode) children.@get(1);
				sb.append(index.ToMathML(s8 + 1));
				sb.append(fw(s8) + "</mroot>\n");
			}
			else
			{
				sb.append(fw(s8) + "<msqrt" + rN() + ">\n");
				bO(sb, s8);
				sb.append(fw(s8) + "</msqrt>\n");
			}
			return sb.ex();
		}
	}
}
