namespace quaberia
{
	public class TN : MO
	{
		public TN(MathMLElement E1, HO raa) : base(E1, raa)
		{
		}

		public override bool hT(int bba, int cba)
		{
			return false;
		}
	}

}
