namespace quaberia
{
	/// <summary>
	/// Writer of gt (relation1): the arguments joined by "&gt;",
	/// escaped because the output is markup.
	/// </summary>
	public class OF : LC
	{
		public override string qD(TJ format)
		{
			AQ output = new AQ("");
			for (int i = 0; i < us().Eba(); i++)
			{
				if (i > 0)
				{
					output.append(WJ.rL(format.pK(1)) + "<mo>&gt;</mo" + WJ.sL(">", format));
				}
				LC child = (LC)us().@get(i);
				output.append(child.qD(format.pK(1)));
			}
			return aE(output.ex(), format);
		}
	}
}
