namespace quaberia
{
	/// <summary>
	/// Outputs its text as an identifier with no escaping.
	/// </summary>
	public class RE : OpenMathWriter
	{
		private string text;
		private string extraValue;
		public virtual string kq()
		{
			return text;
		}
		
		public virtual void  cD(string value)
		{
			text = value;
			return ;
		}
		
		public virtual string hE()
		{
			return extraValue;
		}
		
		public virtual void  iE(string value)
		{
			extraValue = value;
			return ;
		}
		
		public override string toMathML(TJ format)
		{
			string[] parts = new string[5];
			parts[0] = WJ.rL(format);
			parts[1] = "<mi>";
			parts[2] = text;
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
