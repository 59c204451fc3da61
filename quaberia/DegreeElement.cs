namespace quaberia
{
	public class DegreeElement:ContentElement
	{
		
		public DegreeElement(FormulaSettings eX):base(eX)
		{
		}
		
		/// <summary>
		/// Wraps every child in one OpenMathApplication, after a OpenMathSymbol that has "no" and "degree" set on it.
		/// </summary>
		public override void  Build()
		{
			OpenMathApplication ex0 = new OpenMathApplication(zD());
			
			OpenMathSymbol fx0 = new OpenMathSymbol(zD());
			ex0.SetSymbol(fx0);
			
			fx0.SetCd("no");
			fx0.SetName("degree");
			
			for (int i = 0; i < us().size(); i++)
			{
				ContentElement kt2 = (ContentElement) us().get(i);
				ex0.AddChild(kt2.GetNode());
			}
			
			ex0.Build();
			SetNode(ex0);
		}
	}
}
