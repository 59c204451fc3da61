/*
 * Maps a symbol name to its writer, with rem and remainder sharing one; an unknown name gets a
 * plain OpenMathWriter rather than null, while a null key throws at the first Equals.
 */
using System;
namespace quaberia
{
	
	public class Integer1Writers
	{
		
		public static OpenMathWriter ForName(System.String key)
		{
			
			if (key.Equals("quotient"))
			{
				return new QuotientWriter();
			}
			if (key.Equals("remainder") || key.Equals("rem"))
			{
				return new RemainderWriter();
			}
			if (key.Equals("factorial"))
			{
				return new FactorialWriter();
			}
			if (key.Equals("factorof"))
			{
				return new FactorOfWriter();
			}
			return new OpenMathWriter();
		}
	}
}
