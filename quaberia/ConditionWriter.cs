/*
 * Hands rendering straight to the first argument and ignores the others.
 */
namespace quaberia
{
	public class ConditionWriter : OpenMathWriter
	{
		public override string toMathML(TJ format)
		{
			OpenMathWriter child = (OpenMathWriter)getArguments().@get(0);
			return child.toMathML(format);
		}
	}
	
}
