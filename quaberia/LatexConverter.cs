using System;
namespace quaberia
{

public class LatexConverter
	{

public LatexConverter()
		{
	
		}
		
		/// <summary>
		/// Passes straight through to LatexTranslator.uL.
		/// </summary>
		public static System.String convert(System.String c8)
		{
			return LatexTranslator.translate(c8);
		}
	}
}
