namespace quaberia
{

	public class LatexPhantom : LatexBlock
	{

		public LatexPhantom(LatexNode child) : base("mphantom")
		{
		us().@add(child);
		}

		public override void oN()
		{
		simplify();
		}

		private void simplify()
		{
		XP en = us();
		if (en.size() == 1)
		{
			LatexNode child = (LatexNode) en.@get(0);
			// A lone block without getValue is absorbed through aO, then removed from the list.
			if (child is LatexBlock && child.kq() == null && "block".Equals(child.oF()))
			{
				aO(child);
				en.@remove(0);
			}
		}
		}

		public override string ToMathML(int level)
		{
		AQ buf = new AQ("");
		buf.append(fw(level) + "<mphantom" + rN() + ">\n");
		bO(buf, level);
		buf.append(fw(level) + "</mphantom>\n");
		return buf.ex();
		}

	}

}
