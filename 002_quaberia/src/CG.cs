using System;
namespace quaberia
{
	public class CG
	{
		/// <summary>
		/// Maps statistics keys to their node types; an unknown key yields a plain LC.
		/// </summary>
		public static OpenMathWriter pD(string key)
		{
			if (key.Equals("mean"))
			{
				return new YF();
			}
			if (key.Equals("sdev"))
			{
				return new AG();
			}
			if (key.Equals("variance"))
			{
				return new BG();
			}
			if (key.Equals("mode"))
			{
				return new IF();
			}
			if (key.Equals("median"))
			{
				return new ZF();
			}
			return new OpenMathWriter();
		}
	}
	
}
