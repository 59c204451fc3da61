using System;
namespace quaberia
{
	
	public class BD
	{
		
		public static OpenMathWriter pD(System.String key)
		{
			
			if (key.Equals("quotient"))
			{
				return new ZC();
			}
			if (key.Equals("remainder") || key.Equals("rem"))
			{
				return new AD();
			}
			if (key.Equals("factorial"))
			{
				return new XC();
			}
			if (key.Equals("factorof"))
			{
				return new YC();
			}
			return new OpenMathWriter();
		}
	}
}
