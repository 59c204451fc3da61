using System;
namespace quaberia

{
	
	public class SD
	{
		
		public static OpenMathWriter pD(System.String key)
		{
			if (key.Equals("vector"))
			{
				return new VectorWriter();
			}
			if (key.Equals("matrix"))
			{
				return new MatrixWriter();
			}
			if (key.Equals("matrixrow"))
			{
				return new MatrixRowWriter();
			}
			return new OpenMathWriter();
		}
	}
}
