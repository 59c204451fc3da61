namespace quaberia
{

	/// <summary>
	/// Its Build hook does nothing.
	/// </summary>
	public class OI : ContentElement
	{

		public OI(FormulaSettings parser) : base(parser)
		{
		}

		public override void Build()
		{
		}
	}

}
