/*
 * Holds a set name and writes it as a double-struck MathML mi element, ignoring the format
 * argument.
 */
namespace quaberia
{
	public class SetNameWriter : OpenMathWriter
	{
		private string text;
		public SetNameWriter(string value)
		{
			text = value;
			return ;
		}
		
		public virtual string getValue()
		{
			return text;
		}
		
		public override string toMathML(TJ format)
		{
			return "<mi mathvariant=\"double-struck\">" + text + "</mi>";
		}
	}
}
