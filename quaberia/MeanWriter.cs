namespace quaberia
{
	/// <summary>
	/// Writer of mean (s_data1, s_dist1): the mean of one argument is
	/// written with a bar over it, the mean of several as the angle-bracketed list.
	/// </summary>
	public class MeanWriter : OpenMathWriter
	{
		public override string toMathML(TJ format)
		{
			AQ output = new AQ("");
			if (getArguments().size() == 1)
			{
				OpenMathWriter child = (OpenMathWriter)getArguments().@get(0);
				output.append(WJ.rL(format) + "<mover" + WJ.sL(">", format));
				output.append(child.toMathML(format.qK(1, true)));
				output.append(WJ.rL(format.pK(1)) + "<mo>&#xaf;</mo" + WJ.sL(">", format));
				output.append(WJ.rL(format) + "</mover" + WJ.sL(">", format));
				return output.ex();
			}
			output.append(WJ.rL(format) + "<mfenced open='&#x27E8;' close='&#x27E9;'" + WJ.sL(">", format));
			for (int i = 0; i < getArguments().size(); i++)
			{
				OpenMathWriter child = (OpenMathWriter)getArguments().@get(i);
				output.append(child.toMathML(format.qK(1, false)));
			}
			output.append(WJ.rL(format) + "</mfenced" + WJ.sL(">", format));
			return output.ex();
		}
	}
}
