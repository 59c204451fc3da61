using System;
namespace quaberia
{

public class YJ
	{

public YJ()
		{
	
		}
		
		/// <summary>
		/// Passes straight through to AK.uL.
		/// </summary>
		public static System.String uL(System.String c8)
		{
			return AK.uL(c8);
		}
	}
}
