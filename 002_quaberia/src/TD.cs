namespace quaberia
{
	public class TD : LC
	{
		public override string qD(TJ options)
		{
			AQ builder = new AQ("");
			// Every child goes inside one parenthesised mfenced, which supplies its own separators
			// between them.
			builder.append(WJ.rL(options) + "<mfenced open='(' close=')'" + WJ.sL(">", options));
			for (int i = 0; i < us().Eba(); i++)
			{
				LC child = (LC)us().@get(i);
				builder.append(child.qD(options.pK(1)));
			}
			builder.append(WJ.rL(options) + "</mfenced" + WJ.sL(">", options));
			return builder.ex();
		}
	}

}
