namespace quaberia
{
	/// <summary>
	/// Writer of mean (s_data1, s_dist1): the mean of one argument is
	/// written with a bar over it, the mean of several as the angle-bracketed list.
	/// </summary>
	public class YF : LC
	{
		public override string qD(TJ format)
		{
			AQ output = new AQ("");
			if (us().Eba() == 1)
			{
				LC child = (LC)us().@get(0);
				output.append(WJ.rL(format) + "<mover" + WJ.sL(">", format));
				output.append(child.qD(format.qK(1, true)));
				output.append(WJ.rL(format.pK(1)) + "<mo>&#xaf;</mo" + WJ.sL(">", format));
				output.append(WJ.rL(format) + "</mover" + WJ.sL(">", format));
				return output.ex();
			}
			output.append(WJ.rL(format) + "<mfenced open='&#x27E8;' close='&#x27E9;'" + WJ.sL(">", format));
			for (int i = 0; i < us().Eba(); i++)
			{
				LC child = (LC)us().@get(i);
				output.append(child.qD(format.qK(1, false)));
			}
			output.append(WJ.rL(format) + "</mfenced" + WJ.sL(">", format));
			return output.ex();
		}
	}
}
