using System;
namespace quaberia

{
	
	public class SD
	{
		
		public static OpenMathWriter pD(System.String key)
		{
			if (key.Equals("vector"))
			{
				return new RD();
			}
			if (key.Equals("matrix"))
			{
				return new QD();
			}
			if (key.Equals("matrixrow"))
			{
				return new PD();
			}
			return new OpenMathWriter();
		}
	}
}
