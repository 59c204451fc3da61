namespace quaberia
{
	public class DegreeElement:ContentElement
	{
		
		public DegreeElement(QJ eX):base(eX)
		{
		}
		
		/// <summary>
		/// Wraps every child in one AJ, after a GJ that has "no" and "degree" set on it.
		/// </summary>
		public override void  qE()
		{
			OpenMathApplication ex0 = new OpenMathApplication(zD());
			
			OpenMathSymbol fx0 = new OpenMathSymbol(zD());
			ex0.yG(fx0);
			
			fx0.yF("no");
			fx0.aG("degree");
			
			for (int i = 0; i < us().Eba(); i++)
			{
				ContentElement kt2 = (ContentElement) us().get(i);
				ex0.sv(kt2.uv());
			}
			
			ex0.zG();
			wE(ex0);
		}
	}
}
