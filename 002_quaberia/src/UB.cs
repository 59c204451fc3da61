namespace quaberia
{
	/// <summary>
	/// Writer of root (arith1): the radicand and the degree (an ME
	/// qualifier, or else the second argument). A square root (no degree, or degree 2) is written
	/// as msqrt, any other as mroot.
	/// </summary>
	public class UB : LC
	{
		public override string qD(TJ format)
		{
			LC radicand = null;
			LC degree = null;
			for (int i = 0; i < us().Eba(); i++)
			{
				LC child = (LC)us().@get(i);
				if (child is ME && degree == null)
				{
					degree = (LC)child.us().@get(0);
				}
				else if (radicand == null)
				{
					radicand = child;
				}
				else if (degree == null)
				{
					degree = child;
				}
			}
			if (radicand == null)
			{
				return "";
			}
			AQ output = new AQ("");
			if (degree == null || "2".Equals(degree.xD()))
			{
				output.append(WJ.rL(format) + "<msqrt" + WJ.sL(">", format));
				output.append(radicand.qD(format.pK(1)));
				output.append(WJ.rL(format) + "</msqrt" + WJ.sL(">", format));
				return output.ex();
			}
			output.append(WJ.rL(format) + "<mroot" + WJ.sL(">", format));
			output.append(radicand.qD(format.pK(1)));
			output.append(degree.qD(format.pK(1)));
			output.append(WJ.rL(format) + "</mroot" + WJ.sL(">", format));
			return output.ex();
		}
	}
}
