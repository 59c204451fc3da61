namespace quaberia
{

	/// <summary>
	/// Registers the given name under the minmax1 symbol group.
	/// </summary>
	public class NI : HI
	{
		private string symbolName;

		public NI(QJ settings, string symbolName) : base(settings)
		{
			this.symbolName = symbolName;
		}

		public override void qE()
		{
			hF("minmax1", symbolName);
		}
	}

}
