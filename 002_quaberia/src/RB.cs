namespace quaberia
{
	public class RB : LC
	{
		public override string qD(TJ options)
		{
			// Joins the children with "+" placed before every child but the first, so a single
			// child gets no operator.
			AQ builder = new AQ("");
			for (int i = 0; i < us().Eba(); i++)
			{
				if (i > 0)
				{
					builder.append(WJ.rL(options.pK(1)) + "<mo>+</mo" + WJ.sL(">", options));
				}
				LC child = (LC)us().@get(i);
				builder.append(child.qD(options.pK(1)));
			}
			return aE(builder.ex(), options);
		}
	}

}
