namespace quaberia
{

	/// <summary>
	/// Its qE hook does nothing.
	/// </summary>
	public class OI : UH
	{

		public OI(QJ parser) : base(parser)
		{
		}

		public override void qE()
		{
		}
	}

}
