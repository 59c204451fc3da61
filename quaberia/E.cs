/*
 * Forwards three string operations to FN and turns a character code into an upper-cased FN.Jt
 * result, taking either the first character or one at an index.
 */
using System;

namespace quaberia
{
	public class E
	{

		public static string Ft(string text)
		{
			return FN.Ft(text);
		}

		public static string Gt(string text)
		{
			return FN.Gt(text);
		}

		public static int Ht(string text)
		{
			return FN.Ht(text);
		}

		public static string It(string text)
		{
			int code = text[0];
			return Jt(code);
		}

		public static string Jt(int code)
		{
			string text = FN.Jt(code);
			return text.ToUpper();
		}

		public static string Kt(string text, int index)
		{
			// Any out-of-range index, including every index on an empty string, yields an empty
			// string instead of throwing.
			if (index > text.Length - 1 || index < 0)
			{
				return "";
			}
			int code = text[index];
			return Jt(code);
		}
	}

}
