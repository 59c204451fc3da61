namespace quaberia
{
	/// <summary>
	/// Renders a named set symbol using the key from the constructor.
	/// </summary>
	public class WI : RI
	{
		private string key;
		public WI(QJ settings, string name) : base(settings)
		{
			key = name;
		}
		public override void qE()
		{
			GJ symbol = new GJ(zD());
			symbol.yF("setname1");
			symbol.aG(key);
			wE(symbol);
		}
	}
	
}
