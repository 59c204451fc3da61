namespace quaberia
{
	/// <summary>
	/// Holds text and turns it into a OpenMathStringWriter node in zG.
	/// </summary>
	public class OpenMathString:OpenMathLeaf
	{
		private string text;
		public OpenMathString(FormulaSettings context):base(context)
		{
			return ;
		}
		
		public virtual string dH()
		{
			return text;
		}
		
		public virtual void  eH(string value)
		{
			text = value;
			return ;
		}
		
		public override void  Build()
		{
			OpenMathStringWriter node = new OpenMathStringWriter();
			node.setValue(text);
			SetValue(node);
			return ;
		}
	}
}
