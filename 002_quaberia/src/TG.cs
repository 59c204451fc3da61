namespace quaberia
{
	/// <summary>
	/// Outputs its text as a double-struck identifier with no indentation.
	/// </summary>
	public class TG : OpenMathWriter
	{
		private string text;
		public TG(string value)
		{
			text = value;
			return ;
		}
		
		public virtual string kq()
		{
			return text;
		}
		
		public override string toMathML(TJ format)
		{
			return "<mi mathvariant=\"double-struck\">" + text + "</mi>";
		}
	}
}
