/// <summary>
/// ●分数output
/// </summary>
namespace quaberia
{
	/// <summary>
	/// Fraction output. When the first operand is a LambdaWriter, the second is attached to it before
	/// rendering.
	/// </summary>
	public class SetMapWriter : OpenMathWriter
	{

		public override string toMathML(TJ HX)
		{
			OpenMathWriter first = (OpenMathWriter) getArguments().get(0);
			OpenMathWriter second = (OpenMathWriter) getArguments().get(1);
			if (first is LambdaWriter)
			{
				LambdaWriter vector = (LambdaWriter) first;
				if (second is SetSuchThatWriter)
				{
					// For a SetSuchThatWriter, only its second child is attached, not the SetSuchThatWriter itself.
					OpenMathWriter operand = (OpenMathWriter) second.getArguments().get(1);
					vector.setCondition(operand);
				}
				else
				{
					vector.setDomain(second);
				}
			}
			return first.toMathML(HX);
		}
	}
}
