using System;
namespace quaberia
{
	public class FH
	{
		public static OpenMathWriter pD(System.String key)
		{
			
			if (key.Equals("divergence"))
			{
				return new BH();
			}
			if (key.Equals("grad"))
			{
				return new CH();
			}
			if (key.Equals("curl"))
			{
				return new AH();
			}
			if (key.Equals("Laplacian") || key.Equals("laplacian"))
			{
				return new DH();
			}
			return new OpenMathWriter();
		}
	}
}
