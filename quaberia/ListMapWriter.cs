/*
 * Writes a map over a list as the MathML of its first argument. When that argument is a
 * LambdaWriter it first gets parentheses and either a condition or a domain taken from the second
 * argument.
 */
namespace quaberia
{
	public class ListMapWriter : OpenMathWriter
	{
		public override string toMathML(TJ context)
		{
			// getArguments() must hold at least two entries, even when the first is not a
			// LambdaWriter.
			OpenMathWriter p1 = (OpenMathWriter)getArguments().get(0);
			OpenMathWriter p2 = (OpenMathWriter)getArguments().get(1);
			if (p1 is LambdaWriter)
			{
				LambdaWriter fenced = (LambdaWriter)p1;
				fenced.setFences("(", ")");
				if (p2 is ListSuchThatWriter)
				{
					// From a ListSuchThatWriter only its second argument is used, and it becomes
					// the condition.
					OpenMathWriter p3 = (OpenMathWriter)p2.getArguments().get(1);
					fenced.setCondition(p3);
				}
				else
				{
					fenced.setDomain(p2);
				}
			}
			return p1.toMathML(context);
		}
	}
}
