namespace quaberia
{
	public class WH:UH
	{
		
		public WH(QJ eX):base(eX)
		{
		}
		
		/// <summary>
		/// Wraps every child in one AJ, after a GJ that has "no" and "degree" set on it.
		/// </summary>
		public override void  qE()
		{
			AJ ex0 = new AJ(zD());
			
			GJ fx0 = new GJ(zD());
			ex0.yG(fx0);
			
			fx0.yF("no");
			fx0.aG("degree");
			
			for (int i = 0; i < us().Eba(); i++)
			{
				UH kt2 = (UH) us().get(i);
				ex0.sv(kt2.uv());
			}
			
			ex0.zG();
			wE(ex0);
		}
	}
}
