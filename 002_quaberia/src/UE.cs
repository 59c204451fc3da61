namespace quaberia
{
	public class UE : LC
	{
		/// <summary>
		/// Expects exactly two children, a factor and an exponent; the factor is followed by an
		/// invisible-times operator (U+2062) and then a superscript whose base is this node's
		/// symbol.
		/// </summary>
		public override string qD(TJ options)
		{
			LC factor = (LC)us().@get(0);
			LC exponent = (LC)us().@get(1);
			string symbol = zD().hJ();
			AQ builder = new AQ("");
			builder.append(WJ.rL(options) + "<mrow" + WJ.sL(">", options));
			builder.append(factor.qD(options.pK(1)));
			builder.append(WJ.rL(options.pK(1)) + "<mo>&#x2062;</mo" + WJ.sL(">", options));
			builder.append(WJ.rL(options.pK(1)) + "<msup" + WJ.sL(">", options));
			builder.append(string.Format("{0}<mi>{1}</mi{2}", WJ.rL(options.pK(2)), symbol, WJ.sL(">", options)));
			builder.append(exponent.qD(options.pK(2)));
			builder.append(WJ.rL(options.pK(1)) + "</msup" + WJ.sL(">", options));
			builder.append(WJ.rL(options) + "</mrow" + WJ.sL(">", options));
			return builder.ex();
		}
	}

}
