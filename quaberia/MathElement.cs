/*
 * Holds two strings with plain getters and setters; MathBox turns the Lw value into a maximum line
 * width and compares Nw with "linebreak".
 */
namespace quaberia
{
	public class MathElement:StyleElement
	{
		private string firstValue;
		private string secondValue;
		public MathElement(IMathMLNode context):base(context)
		{
			return ;
		}
		
		public virtual string Lw()
		{
			return firstValue;
		}
		
		public virtual void  Mw(string value)
		{
			firstValue = value;
			return ;
		}
		
		public virtual string Nw()
		{
			return secondValue;
		}
		
		public virtual void  Ow(string value)
		{
			secondValue = value;
			return ;
		}
	}
}
