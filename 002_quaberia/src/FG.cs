namespace quaberia
{
	public class FG : LC
	{
		/// <summary>
		/// Joins the factors with the times sign U+00D7.
		/// </summary>
		public override string qD(TJ options)
		{
			AQ builder = new AQ("");
			for (int i = 0; i < us().Eba(); i++)
			{
				if (i > 0)
				{
					builder.append(WJ.rL(options.pK(1)) + "<mo>&#xd7;</mo" + WJ.sL(">", options));
				}
				LC child = (LC)us().@get(i);
				builder.append(child.qD(options.qK(1, true)));
			}
			return aE(builder.ex(), options);
		}
	}

}
