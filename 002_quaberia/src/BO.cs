namespace quaberia
{
	public class BO : HO
	{
		/// <summary>
		/// All behaviour comes from HO. Only the constructor is added.
		/// </summary>
		public BO(MathMLElement E1, HO raa) : base(E1, raa)
		{
		}
	}
}
