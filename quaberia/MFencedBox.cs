/*
 * Defines a row box for mfenced content whose CanBreak answers false for every pair of positions.
 */
namespace quaberia
{
	public class MFencedBox : MRowBox
	{
		public MFencedBox(MathMLElement E1, LayoutBox raa) : base(E1, raa)
		{
		}

		public override bool CanBreak(int bba, int cba)
		{
			return false;
		}
	}

}
