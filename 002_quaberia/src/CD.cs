namespace quaberia
{
	public class CD : LC
	{
		private string open;

		private string close;

		public CD(string openFence, string closeFence)
		{
			open = openFence;
			close = closeFence;
		}

		public override string qD(TJ options)
		{
			AQ builder = new AQ("");
			// The fence strings go into the attributes as given, with no escaping. Exactly two
			// children are required.
			builder.append(WJ.rL(options) + "<mfenced open='" + open + "' close='" + close + "'" + WJ.sL(">", options));
			LC lower = (LC)us().@get(0);
			builder.append(lower.qD(options.pK(1)));
			LC upper = (LC)us().@get(1);
			builder.append(upper.qD(options.pK(1)));
			builder.append(WJ.rL(options) + "</mfenced" + WJ.sL(">", options));
			return builder.ex();
		}
	}

}
