/*
 * Static string helpers for building MathML text: trimming characters below code 33, replacing
 * substrings, classifying characters by ASCII range and by fixed letter lists, escaping angle
 * brackets and spaces, and removing an attribute from a tag. rL and sL supply the indentation and
 * line breaks the writers put around each element, both keyed on format.jK().
 */
using System;
namespace quaberia
{
	public class WJ
	{
		/// <summary>
		/// Drops leading characters below code 33 (space and control characters) one at a time; an
		/// all-blank string gives an empty result.
		/// </summary>
		public static string cL(string text)
		{
			if (text.Equals(""))
			{
				return "";
			}
			int code;
			while (true)
			{
				if (text.Length == 0)
				{
					return "";
				}
				code = (int) text[0];
				if (code >= 33)
				{
					break;
				}
				text = System.StringEx.JavaSubstring(text, 1, text.Length);
			}
			return text;
		}
		
		public static string dL(string text)
		{
			if (text.Equals(""))
			{
				return "";
			}
			int code;
			while (true)
			{
				if (text.Length == 0)
				{
					return "";
				}
				code = (int) text[text.Length - 1];
				if (code >= 33)
				{
					break;
				}
				text = System.StringEx.JavaSubstring(text, 0, text.Length - 1);
			}
			return text;
		}
		
		public static string eL(string text)
		{
			return WJ.dL(WJ.cL(text));
		}
		
		/// <summary>
		/// Replaces every match from left to right, and the next search starts after the inserted
		/// replacement, so fL("a.b", ".", "..") gives "a..b" instead of looping.
		/// </summary>
		public static string fL(string text, string search, string replacement)
		{
			int from = -1;
			while (System.StringEx.JavaIndexOf(text, search, from) != -1)
			{
				int index = System.StringEx.JavaIndexOf(text, search, from);
				text = System.StringEx.JavaSubstring(text, 0, index) + replacement + System.StringEx.JavaSubstring(text, index + search.Length, text.Length);
				from = index + replacement.Length;
			}
			return text;
		}
		
		public static string gL(string text, int from, string search, string replacement)
		{
			if (System.StringEx.JavaIndexOf(text, search, from) != -1)
			{
				int index = System.StringEx.JavaIndexOf(text, search, from);
				text = System.StringEx.JavaSubstring(text, 0, index) + replacement + System.StringEx.JavaSubstring(text, index + search.Length, text.Length);
				from = index + replacement.Length;
			}
			return text;
		}
		
		/// <summary>
		/// True when each character is a lowercase ASCII letter other than b, d, f, h, i, j, k, l
		/// and t. Digits fail when int.Parse succeeds, and uppercase fails the ToLower check. For
		/// example, "ace" gives true, "abc" false, and an empty string true.
		/// </summary>
		public static bool hL(string text)
		{
			for (int i = 0; i < text.Length; i++)
			{
				string ch = string.Concat((object)text[i]);
				if (!WJ.jL(ch))
				{
					return false;
				}
				if (ch.Equals("b") || ch.Equals("d") || ch.Equals("f") || ch.Equals("h") || ch.Equals("i") || ch.Equals("j") || ch.Equals("k") || ch.Equals("l") || ch.Equals("t"))
				{
					return false;
				}
				try
				{
					int.Parse(ch);
					return false;
				}
				catch (Exception)
				{
					if (!ch.Equals(ch.ToLower()))
					{
						return false;
					}
				}
			}
			return true;
		}
		
		/// <summary>
		/// True when any character is not an ASCII letter or digit, or is one of g, j, p, q, y; an
		/// empty string gives false.
		/// </summary>
		public static bool iL(string text)
		{
			for (int i = 0; i < text.Length; i++)
			{
				string ch = string.Concat((object)text[i]);
				if (!WJ.jL(ch))
				{
					return true;
				}
				if (ch.Equals("g") || ch.Equals("j") || ch.Equals("p") || ch.Equals("q") || ch.Equals("y"))
				{
					return true;
				}
			}
			return false;
		}
		
		public static bool jL(string c)
		{
			if (WJ.kL(c) || WJ.lL(c) || WJ.mL(c))
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// kL, lL and mL test only the first character against the ASCII digit, uppercase and
		/// lowercase ranges; an empty string throws on c[0].
		/// </summary>
		public static bool kL(string c)
		{
			int code = (int) c[0];
			if (code >= 48 && code <= 57)
			{
				return true;
			}
			return false;
		}
		
		public static bool lL(string c)
		{
			int code = (int) c[0];
			if (code >= 65 && code <= 90)
			{
				return true;
			}
			return false;
		}
		
		public static bool mL(string c)
		{
			int code = (int) c[0];
			if (code >= 97 && code <= 122)
			{
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Removes each span from start through end, rescanning from the beginning each time; a
		/// start with no end after it stops the loop and stays. nL("a[x]b", "[", "]") gives "ab".
		/// </summary>
		public static string nL(string text, string start, string end)
		{
			for (int index = System.StringEx.JavaIndexOf(text, start); index > -1; index = System.StringEx.JavaIndexOf(text, start))
			{
				int endIndex = System.StringEx.JavaIndexOf(text, end, index);
				if (endIndex == -1)
				{
					break;
				}
				text = System.StringEx.JavaSubstring(text, 0, index) + System.StringEx.JavaSubstring(text, endIndex + end.Length, text.Length);
			}
			return text;
		}
		
		public static string oL(string text)
		{
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (c == '<')
				{
					text = System.StringEx.JavaSubstring(text, 0, i) + "&lt;" + System.StringEx.JavaSubstring(text, i + 1, text.Length);
					// The entity is four characters long, so adding 3 plus the loop's increment
					// lands on the next original character.
					i += 3;
				}
				else if (c == '>')
				{
					text = System.StringEx.JavaSubstring(text, 0, i) + "&gt;" + System.StringEx.JavaSubstring(text, i + 1, text.Length);
					i += 3;
				}
			}
			return text;
		}
		
		public static string pL(string text)
		{
			for (int i = 0; i < text.Length; i++)
			{
				int code = (int) text[i];
				// Code 160 is the no-break space; each one becomes a plain space.
				if (code == 160)
				{
					text = System.StringEx.JavaSubstring(text, 0, i) + " " + System.StringEx.JavaSubstring(text, i + 1, text.Length);
				}
			}
			return text;
		}
		
		public static string qL(string text)
		{
			int i;
			// Each leading space becomes &nbsp;. The index moves 6 places, past the inserted
			// entity.
			for (i = 0; i < text.Length; text = System.StringEx.JavaSubstring(text, 0, i) + "&nbsp;" + System.StringEx.JavaSubstring(text, i + 1, text.Length), i += 5, i++)
			{
				char c = text[i];
				if (c != ' ')
				{
					break;
				}
			}
			// Trailing spaces get the same treatment from the end, stepping back 6. A single space
			// ends as one &nbsp; because the first loop has already converted it.
			for (i = text.Length - 1; i >= 0; text = System.StringEx.JavaSubstring(text, 0, i) + "&nbsp;" + System.StringEx.JavaSubstring(text, i + 1, text.Length), i -= 5, i--)
			{
				char c2 = text[i];
				if (c2 != ' ')
				{
					break;
				}
			}
			return text;
		}
		
		public static string rL(TJ format)
		{
			// Without jK there is no indentation; otherwise four spaces are added for each count
			// of format.hK().
			if (!format.jK())
			{
				return "";
			}
			AQ sb = new AQ("");
			for (int i = 0; i < format.hK(); i++)
			{
				sb.append("    ");
			}
			return sb.ex();
		}
		
		public static string sL(string text, TJ format)
		{
			// Pairs with rL: the line break appears only when indentation does.
			if (!format.jK())
			{
				return text;
			}
			return text + "\n";
		}
		
		public static string tL(string tag, string att)
		{
			// Splits at the first '>' so that only the opening tag's attributes are searched.
			string head = System.StringEx.JavaSubstring(tag, 0, System.StringEx.JavaIndexOf(tag, ">"));
			string rest = System.StringEx.JavaSubstring(tag, System.StringEx.JavaIndexOf(tag, ">"), tag.Length);
			if (System.StringEx.JavaIndexOf(head, " " + att + "=") > -1)
			{
				int start = System.StringEx.JavaIndexOf(head, " " + att + "=");
				// start + att.Length + 3 skips the space, the name, '=' and the opening quote, so
				// end is the closing quote; tL(<mi a="x">, a) gives <mi>.
				int end = System.StringEx.JavaIndexOf(head, "\"", start + att.Length + 3);
				head = System.StringEx.JavaSubstring(head, 0, start) + System.StringEx.JavaSubstring(head, end + 1, head.Length);
			}
			return head + rest;
		}
	}
}
