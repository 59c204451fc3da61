namespace quaberia
{
	public class SO : EP
	{
		public SO(MathMLElement E1, HO raa) : base(E1, raa)
		{
		}

		/// <summary>
		/// The break test for this row kind is EP.ZV.
		/// </summary>
		public override bool hT(int bba, int cba)
		{
			return this.ZV(bba, cba);
		}
	}
}
