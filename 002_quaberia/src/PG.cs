namespace quaberia
{
	/// <summary>
	/// Writer of subset (set1): the arguments joined by the
	/// subset-or-equal sign.
	/// </summary>
	public class PG : LC
	{
		public override string qD(TJ format)
		{
			AQ output = new AQ("");
			for (int i = 0; i < us().Eba(); i++)
			{
				if (i > 0)
				{
					output.append(WJ.rL(format.pK(1)) + "<mo>&#x2286;</mo" + WJ.sL(">", format));
				}
				LC child = (LC)us().@get(i);
				output.append(child.qD(format.pK(1)));
			}
			return aE(output.ex(), format);
		}
	}
}
