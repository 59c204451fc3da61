/*
 * Keeps two comma-separated lists of function names, one of LaTeX backslash commands and one of
 * bare names, and splits each into an array on first request, caching it in a static field. Qt
 * checks a string for an exact, case-sensitive match against the LaTeX list.
 */
using System;

namespace quaberia
{
	public class FunctionNames
	{
		/// <summary>
		/// Both strings begin and end with a comma, so Split yields an empty entry at each end; as
		/// a result Qt("") returns true, while Qt(null) returns false.
		/// </summary>
		private static string latexFunctions = ",\\arcsinh,\\arccosh,\\arctanh,\\arccsch,\\arcsech,\\arccoth,\\arcsin,\\arccos,\\arctan,\\arccsc,\\arcsec,\\arccot,\\sinh,\\cosh,\\tanh,\\csch,\\sech,\\coth,\\sin,\\cos,\\tan,\\csc,\\sec,\\cot,\\log,\\ln,\\lg,\\min,\\max,\\inf,\\sup,\\exp,\\ker,\\deg,\\gcd,\\det,\\hom,\\arg,\\dim,\\Pr,\\lim,";
		private static string functionNames = ",arcsinh,arccosh,arctanh,arccsch,arcsech,arccoth,arcsin,arccos,arctan,arccsc,arcsec,arccot,sinh,cosh,tanh,csch,sech,coth,sin,cos,tan,csc,sec,cot,log,ln,lg,min,max,inf,sup,exp,ker,deg,gcd,det,hom,arg,dim,Pr,lim,";
		private static string[] latexFunctionList = null;
		private static string[] functionNameList = null;

		public static string[] Ot()
		{
			if (latexFunctionList == null)
			{
				latexFunctionList = latexFunctions.Split(',');
			}
			return latexFunctionList;
		}

		public static string[] Pt()
		{
			if (functionNameList == null)
			{
				functionNameList = functionNames.Split(',');
			}
			return functionNameList;
		}

		public static bool Qt(string CX)
		{
			// Called only to fill latexFunctionList; the loop then reads the field directly.
			Ot();
			for (int index = 0; index < latexFunctionList.Length; index++)
			{
				if (latexFunctionList[index].Equals(CX))
				{
					return true;
				}
			}
			return false;
		}
	}
}
