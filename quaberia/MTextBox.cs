/*
 * Text token box whose CanBreak answer comes straight from the inherited ZV.
 */
namespace quaberia
{
	public class MTextBox : TokenBox
	{
		public MTextBox(MathMLElement element, LayoutBox parent) : base(element, parent)
		{
		}

		public override bool CanBreak(int x, int y)
		{
		return base.ZV(x, y);
		}

	}

}
