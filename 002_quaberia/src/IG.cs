/// <summary>
/// ●分数output
/// </summary>
namespace quaberia
{
	/// <summary>
	/// Fraction output. When the first operand is a VC, the second is attached to it before
	/// rendering.
	/// </summary>
	public class IG : LC
	{

		public override string qD(TJ HX)
		{
			LC first = (LC) us().get(0);
			LC second = (LC) us().get(1);
			if (first is VC)
			{
				VC vector = (VC) first;
				if (second is QG)
				{
					// For a QG, only its second child is attached, not the QG itself.
					LC operand = (LC) second.us().get(1);
					vector.eE(operand);
				}
				else
				{
					vector.dE(second);
				}
			}
			return first.qD(HX);
		}
	}
}
