/*
 * Holds an identifier's text and a type string, and renders the text as a MathML mi element.
 * getText and getValue return the same stored text.
 */
namespace quaberia
{
	/// <summary>
	/// Outputs its text as an identifier with no escaping.
	/// </summary>
	public class OpenMathIdentifierWriter : OpenMathWriter
	{
		private string text;
		private string type;
		public virtual string getValue()
		{
			return text;
		}
		
		public virtual void  setValue(string value)
		{
			text = value;
			return ;
		}
		
		public virtual string getType()
		{
			return type;
		}
		
		public virtual void  setType(string value)
		{
			type = value;
			return ;
		}
		
		public override string toMathML(TJ format)
		{
			string[] parts = new string[5];
			parts[0] = WJ.rL(format);
			parts[1] = "<mi>";
			// The text is inserted as is. A null text gives an empty mi element, since
			// string.Concat treats a null entry as empty.
			parts[2] = text;
			// The closing tag's final > is passed to WJ.sL, not written here.
			parts[3] = "</mi";
			parts[4] = WJ.sL(">", format);
			return string.Concat(parts);
		}
		
		public override string getText()
		{
			return text;
		}
	}
}
