namespace quaberia
{
	public class YI : UH
	{
		private string text;

		public YI(string value, QJ settings) : base(settings)
		{
			text = value;
		}

		/// <summary>
		/// Wraps the stored text in question marks so unrecognised input stays visible in the
		/// output node.
		/// </summary>
		public override void qE()
		{
			EJ node = new EJ(zD());
			node.eH("?" + text + "?");
			wE(node);
		}

	}

}
