namespace quaberia

{
	public class GI:RI
	{
		
		public GI(QJ eX):base(eX)
		{
		}
		
		
		
		public override void  qE()
		{
			
			// Assumes at least one child; only the first is used.
			UH kt = (UH) us().get(0);
			wE(kt.uv());
		}
	}
}
