namespace quaberia
{
	public class NoneBox : LayoutBox
	{
		/// <summary>
		/// All behaviour comes from LayoutBox. Only the constructor is added.
		/// </summary>
		public NoneBox(MathMLElement E1, LayoutBox raa) : base(E1, raa)
		{
		}
	}
}
