/*
 * Describes a font family by a name, a value and three flags. It also keeps a list of FontFile
 * variants that QS and RS search by variant name, with RS also requiring SS to find the code in
 * the variant's ku ranges. PS must supply the list before either search runs.
 */
using System;
namespace quaberia
{
	public class FontFamilyConfig
	{
		private string name;
		private string value;
		private bool active;
		private bool hidden;
		private bool special;
		private XP variants;

		public virtual string wS()
		{
			return name;
		}

		public virtual void GS(string newName)
		{
			name = newName;
		}

		public virtual string HS()
		{
			return value;
		}

		public virtual void IS(string newValue)
		{
			value = newValue;
		}

		public virtual bool JS()
		{
			return active;
		}

		public virtual void KS(bool flag)
		{
			active = flag;
		}

		public virtual bool LS()
		{
			return hidden;
		}

		public virtual void MS(bool flag)
		{
			hidden = flag;
		}

		public virtual bool NS()
		{
			return special;
		}

		public virtual void OS(bool flag)
		{
			special = flag;
		}

		public virtual void PS(XP list)
		{
			variants = list;
		}

		/// <summary>
		/// Matching uses exact, case-sensitive Equals on tI. If PS was never called, size() on the
		/// null list throws NullReferenceException.
		/// </summary>
		public virtual bool QS(string variantName)
		{
			for (int i = 0; i < variants.size(); i++)
			{
				FontFile variant = (FontFile) variants.get(i);
				if (variant.tI().Equals(variantName))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Among variants sharing a name, list order decides: the first whose ranges cover the code
		/// is returned, or null if none do.
		/// </summary>
		public virtual FontFile RS(string variantName, string code)
		{
			for (int i = 0; i < variants.size(); i++)
			{
				FontFile variant = (FontFile) variants.get(i);
				if (variant.tI().Equals(variantName) && SS(variant.ku(), code))
				{
					return variant;
				}
			}
			return null;
		}

		/// <summary>
		/// The result of E.It(code) is split in two. All but its last two characters name the
		/// ';prefix:' segment to search, so "3B1" looks up ";3:" with low "B1". A result of two
		/// characters or fewer uses ";0:" with the whole text as low. The leading ';' keeps ";3:"
		/// from matching inside ";13:".
		/// </summary>
		public static bool SS(string ranges, string code)
		{
			if (ranges == null)
			{
				return false;
			}
			string hex = E.It(code);
			string prefix = "";
			string low = "";
			if (hex.Length <= 2)
			{
				prefix = ";0:";
				low = hex;
			}
			else
			{
				prefix = ";" + StringEx.JavaSubstring(hex, 0, hex.Length - 2) + ":";
				low = StringEx.JavaSubstring(hex, hex.Length - 2, hex.Length);
			}
			if (StringEx.JavaIndexOf(ranges, prefix) == -1)
			{
				return false;
			}
			int lowValue = E.Ht(low);
			int start = StringEx.JavaIndexOf(ranges, prefix);
			start += prefix.Length;
			string list = StringEx.JavaSubstring(ranges, start, StringEx.JavaIndexOf(ranges, ";", start));
			string[] items = list.Split(',');
			foreach (string uc in items)
			{
				if (uc.Equals(low))
				{
					return true;
				}
				// An exact item must equal low as text, so an item "09" does not match a low of
				// "9". A "start-end" item compares E.Ht values, inclusive at both ends.
				if (StringEx.JavaIndexOf(uc, "-") > -1)
				{
					int startIndex = E.Ht(StringEx.JavaSubstring(uc, 0, StringEx.JavaIndexOf(uc, "-")));
					int endIndex = E.Ht(StringEx.JavaSubstring(uc, StringEx.JavaIndexOf(uc, "-") + 1, uc.Length));
					if (lowValue >= startIndex && lowValue <= endIndex)
					{
						return true;
					}
				}
			}
			return false;
		}

		public virtual XP TS()
		{
			return variants;
		}
	}
}
