namespace quaberia
{
	public class PI : XI
	{
		private string cd;
		private string key;

		public PI(QJ context, string _cd, string symbolKey) : base(context)
		{
			cd = _cd;
			key = symbolKey;
		}

		/// <summary>
		/// Ignores the inherited dictionary and name; the pair fixed at construction is always
		/// emitted.
		/// </summary>
		public override void qE()
		{
			GJ a = new GJ(zD());
			a.yF(cd);
			a.aG(key);
			wE(a);
		}
	}

}
