namespace quaberia
{
	public class MSBox : TokenBox
	{
		public MSBox(MathMLElement E1, LayoutBox raa) : base(E1, raa)
		{
		}

		/// <summary>
		/// The break test for this row kind is TokenBox.ZV.
		/// </summary>
		public override bool CanBreak(int bba, int cba)
		{
			return this.ZV(bba, cba);
		}
	}
}
