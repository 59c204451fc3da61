namespace quaberia
{
	public class EF : LC
	{
		/// <summary>
		/// Writes one table row of three cells: the value, the word "if", and the condition.
		/// </summary>
		public override string qD(TJ options)
		{
			LC value = (LC)us().@get(0);
			LC condition = (LC)us().@get(1);
			AQ builder = new AQ("");
			builder.append(WJ.rL(options) + "<mtr" + WJ.sL(">", options));
			builder.append(WJ.rL(options.pK(1)) + "<mtd columnalign='left'" + WJ.sL(">", options));
			builder.append(value.qD(options.pK(2)));
			builder.append(WJ.rL(options.pK(1)) + "</mtd" + WJ.sL(">", options));
			builder.append(WJ.rL(options.pK(1)) + "<mtd columnalign='center'" + WJ.sL(">", options));
			builder.append(WJ.rL(options.pK(2)) + "<mtext>if</mtext" + WJ.sL(">", options));
			builder.append(WJ.rL(options.pK(1)) + "</mtd" + WJ.sL(">", options));
			builder.append(WJ.rL(options.pK(1)) + "<mtd columnalign='left'" + WJ.sL(">", options));
			builder.append(condition.qD(options.pK(2)));
			builder.append(WJ.rL(options.pK(1)) + "</mtd" + WJ.sL(">", options));
			builder.append(WJ.rL(options) + "</mtr" + WJ.sL(">", options));
			return builder.ex();
		}
	}

}
