/*
 * Converts between characters and entity text using the record strings in NameTables. A code
 * point's hex form is looked up to list its entity names, and entity references are turned back
 * into text. gu and iu run one cleanup pipeline. qu replaces references, RestoreEntityPrefixes
 * puts back mis-split names, and MathAlphanumerics.xu runs. CombineDoubleChars then merges
 * base-plus-mark pairs and NormalizeSpaces collapses whitespace; iu also holds back listed
 * entities until a final DecodeExcluded pass. bu and hu go the other way, from text to entity
 * references, and the class keeps no fields, so every call works only on its arguments and the
 * tables.
 */
using System;
namespace quaberia
{
	public class CharacterEntities
	{
		/// <summary>
		/// The code's hex text from FN.Jt is upper-cased and passed to NamesForCode, so the list
		/// holds every name in the matching record, or is empty when there is none.
		/// </summary>
		public static XP cu(int code)
		{
			string hex = FN.Jt(code).ToUpper();
			return NamesForCode(hex);
		}
		
		/// <summary>
		/// Takes the first name that cu lists, which is the first one written in the record; a code
		/// with no record gives "".
		/// </summary>
		public static string du(int code)
		{
			XP names = cu(code);
			if (names.size() == 0)
			{
				return "";
			}
			return (string) names.@get(0);
		}
		
		/// <summary>
		/// Same as du but for caller-supplied hex; NamesForCode strips leading zeros and
		/// upper-cases it, so "00d7" and "D7" reach the same record.
		/// </summary>
		public static string eu(string hex)
		{
			XP names = NamesForCode(hex);
			if (names.size() == 0)
			{
				return "";
			}
			return (string) names.@get(0);
		}
		
		/// <summary>
		/// Each branch requires the first ";" to be the last char, so "&amp;a;b;" matches none of
		/// them. The hex test must come before the decimal one, because "&amp;#x" also starts with
		/// "&amp;#". For example, "&amp;#x2243;" is cut at 3 and Length-1, and "2243" goes to E.Ft.
		/// </summary>
		public static string fu(string entity)
		{
			string result = "";
			// Handles three forms: hex "&#x..;", decimal "&#..;" and named "&..;". Anything else
			// gives an empty result.
			if (System.StringEx.JavaIndexOf(entity, "&#x") == 0 && System.StringEx.JavaIndexOf(entity, ";") == entity.Length - 1)
			{
				entity = System.StringEx.JavaSubstring(entity, 3, entity.Length - 1);
				result = E.Ft(entity);
			}
			else if (System.StringEx.JavaIndexOf(entity, "&#") == 0 && System.StringEx.JavaIndexOf(entity, ";") == entity.Length - 1)
			{
				entity = System.StringEx.JavaSubstring(entity, 2, entity.Length - 1);
				result = E.Gt(entity);
			}
			else if (System.StringEx.JavaIndexOf(entity, "&") == 0 && System.StringEx.JavaIndexOf(entity, ";") == entity.Length - 1)
			{
				// The named form drops the "&" and ";", and lu returns "" for an unknown name.
				result = lu(System.StringEx.JavaSubstring(entity, 1, entity.Length - 1));
			}
			// Every branch's result, including "", goes through MathAlphanumerics.xu before it is
			// returned.
			result = MathAlphanumerics.xu(result);
			return result;
		}
		
		/// <summary>
		/// Step order matters. Entities are decoded first, so the later passes see real characters.
		/// </summary>
		public static string gu(string text)
		{
			// null and "" come back as given, so gu(null) is null, unlike bu and hu, which return
			// "".
			if (text == null || text.Length == 0)
			{
				return text;
			}
			// No exclusions are passed, so every reference that fu can decode is replaced.
			text = qu(text, "");
			text = RestoreEntityPrefixes(text);
			text = MathAlphanumerics.xu(text);
			text = CombineDoubleChars(text);
			text = NormalizeSpaces(text);
			return text;
		}
		
		public static string bu(string text)
		{
			if (text == null)
			{
				return "";
			}
			AQ sb = new AQ("");
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				int code = (int) text[i];
				// Only chars above 0x7F are named. ASCII is copied as is, and chars with no name
				// stay literal.
				if (code > '\x007f')
				{
					// A char above 0x7F that has a record is written as "&name;" using the first
					// listed name.
					string name = du(code);
					if (name.Length > 0)
					{
						sb.append("&" + name + ";");
					}
					else
					{
						sb.append(string.Concat((object)c));
					}
				}
				else
				{
					sb.append(string.Concat((object)c));
				}
			}
			return sb.ex();
		}
		
		/// <summary>
		/// hu never consults the name tables, so every non-ASCII char is escaped whether or not it
		/// has a name; null gives "".
		/// </summary>
		public static string hu(string text)
		{
			if (text == null)
			{
				return "";
			}
			AQ sb = new AQ("");
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				int code = (int) text[i];
				if (code > '\x007f')
				{
					// Writes every non-ASCII char as an uppercase hex entity and leaves ASCII
					// unchanged.
					string hex = E.It(string.Concat((object)c));
					hex = hex.ToUpper();
					sb.append("&#x" + hex + ";");
				}
				else
				{
					sb.append(string.Concat((object)c));
				}
			}
			return sb.ex();
		}
		
		/// <summary>
		/// excluded is a comma list such as ",&amp;lt;,&amp;gt;,". Listed entities stay encoded
		/// through cleanup and are decoded only at the end.
		/// </summary>
		public static string iu(string text, string excluded)
		{
			if (text == null || text.Length == 0)
			{
				return text;
			}
			// Passing excluded to qu leaves the listed references as literal text through the
			// cleanup steps.
			text = qu(text, excluded);
			text = RestoreEntityPrefixes(text);
			text = MathAlphanumerics.xu(text);
			text = CombineDoubleChars(text);
			text = NormalizeSpaces(text);
			text = DecodeExcluded(text, excluded);
			return text;
		}
		
		private static string DecodeExcluded(string text, string excluded)
		{
			// Splitting the comma list yields empty pieces for the leading and trailing commas;
			// those are skipped below. An entity that fu cannot decode is left encoded.
			string[] entities = excluded.Split(',');
			for (int i = 0; i < entities.Length; i++)
			{
				if (entities[i].Length > 0)
				{
					string newText = fu(entities[i]);
					if (newText.Length > 0)
					{
						text = WJ.fL(text, entities[i], newText);
					}
				}
			}
			return text;
		}
		
		/// <summary>
		/// null or "" gives "". For a record ";ABC=foo=bar;", ku("bar") finds "=bar;", steps back
		/// to the ";" and reads "ABC" up to the first "=". ku("foo") misses "=foo;" and matches
		/// "=foo=" instead. The first record in table order wins.
		/// </summary>
		public static string ku(string name)
		{
			if (name == null || name.Equals(""))
			{
				return "";
			}
			string result = "";
			string table = NameTables.mathMLEntities;
			// The table holds ";HEX=name=name;" records. A name followed by ";" or "=" gives its
			// hex, found by searching back to the previous ";".
			int index = System.StringEx.JavaIndexOf(table, "=" + name + ";");
			if (index > -1)
			{
				// LastIndexOf with a start index searches backward from it, so this finds the ";"
				// that opens the record holding the name.
				int startIndex = table.LastIndexOf(";", index);
				int end = System.StringEx.JavaIndexOf(table, "=", startIndex);
				result = System.StringEx.JavaSubstring(table, startIndex + 1, end);
			}
			else
			{
				index = System.StringEx.JavaIndexOf(table, "=" + name + "=");
				if (index > -1)
				{
					int startIndex2 = table.LastIndexOf(";", index);
					int end2 = System.StringEx.JavaIndexOf(table, "=", startIndex2);
					result = System.StringEx.JavaSubstring(table, startIndex2 + 1, end2);
				}
			}
			if (result.Equals(""))
			{
				return "";
			}
			return result;
		}
		
		/// <summary>
		/// Returns "" for a name with no record; otherwise the hex that ku found is passed to E.Ft.
		/// </summary>
		public static string lu(string name)
		{
			string hex = CharacterEntities.ku(name);
			if (hex.Equals(""))
			{
				return "";
			}
			return E.Ft(hex);
		}
		
		/// <summary>
		/// Builds a new list on each call, with names in the order the record lists them; "" gives
		/// an empty list.
		/// </summary>
		private static XP NamesForCode(string code)
		{
			XP names = new JavaArrayList();
			string hex = code;
			if (hex.Equals(""))
			{
				return names;
			}
			// Leading zeros are stripped so that "00D7" matches a "D7" key.
			while (System.StringEx.JavaIndexOf(hex, "0") == 0)
			{
				hex = System.StringEx.JavaSubstring(hex, 1, hex.Length);
			}
			hex = hex.ToUpper();
			// Two codes are redirected to other keys before the lookup.
			if (hex.Equals("20D7"))
			{
				hex = "2192";
			}
			else if (hex.Equals("8407"))
			{
				hex = "8594";
			}
			// Four-digit hex starting with D gets a "1" prefix, so the lookup uses the 1Dxxx key.
			if (hex.Length == 4 && System.StringEx.JavaSubstring(hex, 0, 1).Equals("D"))
			{
				hex = "1" + hex;
			}
			string table = NameTables.mathMLEntities;
			// The leading ";" anchors the key to a record start, so "D7" cannot match the tail of
			// a longer hex such as "1D7".
			int index = System.StringEx.JavaIndexOf(table, ";" + hex + "=");
			if (index > -1)
			{
				// Skips past the ";", the hex and the "=" to reach the names list.
				index = index + 2 + hex.Length;
				// The names run up to the next ";" and are separated by "=".
				string entry = System.StringEx.JavaSubstring(table, index, System.StringEx.JavaIndexOf(table, ";", index));
				string[] parts = entry.Split('=');
				for (int i = 0; i < parts.Length; i++)
				{
					names.@add(parts[i]);
				}
			}
			return names;
		}
		
		/// <summary>
		/// Tabs, newlines, carriage returns and the E.Ft("2003") char all become spaces first, so
		/// the collapse loop merges them with their neighbours. For example, "a \t\n b" becomes "a
		/// b", then "a  b", then "a b".
		/// </summary>
		private static string NormalizeSpaces(string text)
		{
			text = WJ.fL(text, E.Ft("2003"), " ");
			text = WJ.fL(text, "\t", " ");
			text = WJ.fL(text, "\n", " ");
			text = WJ.fL(text, "\r", " ");
			// Runs until no double space remains, so any run shrinks to one space.
			while (System.StringEx.JavaIndexOf(text, "  ") > -1)
			{
				text = WJ.fL(text, "  ", " ");
			}
			text = WJ.eL(text);
			// No-break spaces are replaced after trimming, so leading or trailing ones stay as
			// spaces.
			text = WJ.fL(text, E.Ft("A0"), " ");
			text = WJ.fL(text, E.Ft("FFA0"), " ");
			return text;
		}
		
		/// <summary>
		/// The eight tables are tried in a fixed order, and the base comes from the first one whose
		/// record ends in "=hex;". Unlike the other lookups here, a miss gives null, not "".
		/// </summary>
		public static string ou(string hex)
		{
			// Only four-digit hex codes starting with E are looked up. Anything else returns null.
			if (hex == null || hex.Length != 4 || System.StringEx.JavaIndexOf(hex, "E") != 0)
			{
				return null;
			}
			string table6A = NameTables.NY;
			if (System.StringEx.JavaIndexOf(table6A, "=" + hex + ";") > -1)
			{
				return CharacterEntities.BaseCharFor(hex, table6A);
			}
			string table331 = NameTables.PY;
			if (System.StringEx.JavaIndexOf(table331, "=" + hex + ";") > -1)
			{
				return CharacterEntities.BaseCharFor(hex, table331);
			}
			string table333 = NameTables.QY;
			if (System.StringEx.JavaIndexOf(table333, "=" + hex + ";") > -1)
			{
				return CharacterEntities.BaseCharFor(hex, table333);
			}
			string table338 = NameTables.doubleChars338;
			if (System.StringEx.JavaIndexOf(table338, "=" + hex + ";") > -1)
			{
				return CharacterEntities.BaseCharFor(hex, table338);
			}
			string table200A = NameTables.OY;
			if (System.StringEx.JavaIndexOf(table200A, "=" + hex + ";") > -1)
			{
				return CharacterEntities.BaseCharFor(hex, table200A);
			}
			string table20D2 = NameTables.doubleChars20D2;
			if (System.StringEx.JavaIndexOf(table20D2, "=" + hex + ";") > -1)
			{
				return CharacterEntities.BaseCharFor(hex, table20D2);
			}
			string table20E5 = NameTables.doubleChars20E5;
			if (System.StringEx.JavaIndexOf(table20E5, "=" + hex + ";") > -1)
			{
				return CharacterEntities.BaseCharFor(hex, table20E5);
			}
			string tableFE00 = NameTables.doubleCharsFE00;
			if (System.StringEx.JavaIndexOf(tableFE00, "=" + hex + ";") > -1)
			{
				return CharacterEntities.BaseCharFor(hex, tableFE00);
			}
			return null;
		}
		
		/// <summary>
		/// Table records read ";base=combined;". This returns the base that sits before "=hex;".
		/// </summary>
		private static string BaseCharFor(string hex, string table)
		{
			// Callers check that the key is present first, so index is never -1 here.
			int index = System.StringEx.JavaIndexOf(table, "=" + hex + ";");
			int startIndex = table.LastIndexOf(";", index);
			return System.StringEx.JavaSubstring(table, startIndex + 1, index);
		}
		
		/// <summary>
		/// After a replacement, start is not advanced, so the next search re-examines the inserted
		/// text from the same position. A "&amp;" with no later ";" just bumps start by one.
		/// </summary>
		public static string qu(string text, string excluded)
		{
			int start = -1;
			// start begins at -1, which the search helper accepts. An entity that is excluded or
			// unknown bumps start, so the scan moves past it.
			while (System.StringEx.JavaIndexOf(text, "&", start) > -1)
			{
				start = System.StringEx.JavaIndexOf(text, "&", start);
				int end = System.StringEx.JavaIndexOf(text, ";", start);
				if (end > -1)
				{
					string entity = System.StringEx.JavaSubstring(text, start, end + 1);
					string newText = CharacterEntities.fu(entity);
					// The exclusion test searches for ",entity,", so the list needs commas on both
					// sides of each entry.
					if (newText.Length > 0 && System.StringEx.JavaIndexOf(excluded, "," + entity + ",") == -1)
					{
						text = System.StringEx.JavaSubstring(text, 0, start) + newText + System.StringEx.JavaSubstring(text, end + 1);
					}
					else
					{
						start++;
					}
				}
				else
				{
					start++;
				}
			}
			return text;
		}
		
		/// <summary>
		/// Rt accepts any entry that starts with the name, so a prefix of a longer name counts; St
		/// requires the name to end at ";" or "=".
		/// </summary>
		public static bool Rt(string name)
		{
			string table = NameTables.mathMLEntities;
			return System.StringEx.JavaIndexOf(table, "=" + name) > -1;
		}
		
		public static bool St(string name)
		{
			string table = NameTables.mathMLEntities;
			return System.StringEx.JavaIndexOf(table, "=" + name + ";") > -1 || System.StringEx.JavaIndexOf(table, "=" + name + "=") > -1;
		}
		
		private static string RestoreEntityPrefixes(string text)
		{
			// Earlier decoding can turn a prefix like "&gt" inside a longer name such as "&gtcc;"
			// into ">cc;". This pass rewrites it back to the original entity text.
			for (int i = 0; i < text.Length; i++)
			{
				text = CharacterEntities.RestorePrefixAt(text, i, '\x00f7', "ontimes;", "&divide");
				text = CharacterEntities.RestorePrefixAt(text, i, '>', "cc;", "&gt");
				text = CharacterEntities.RestorePrefixAt(text, i, '>', "cir;", "&gt");
				text = CharacterEntities.RestorePrefixAt(text, i, '>', "dot;", "&gt");
				text = CharacterEntities.RestorePrefixAt(text, i, '>', "lPar;", "&gt");
				text = CharacterEntities.RestorePrefixAt(text, i, '>', "quest;", "&gt");
				text = CharacterEntities.RestorePrefixAt(text, i, '>', "rapprox;", "&gt");
				text = CharacterEntities.RestorePrefixAt(text, i, '>', "rarr;", "&gt");
				text = CharacterEntities.RestorePrefixAt(text, i, '>', "rdot;", "&gt");
				text = CharacterEntities.RestorePrefixAt(text, i, '>', "reqless;", "&gt");
				text = CharacterEntities.RestorePrefixAt(text, i, '>', "reqqless;", "&gt");
				text = CharacterEntities.RestorePrefixAt(text, i, '>', "rless;", "&gt");
				text = CharacterEntities.RestorePrefixAt(text, i, '>', "rsim;", "&gt");
				text = CharacterEntities.RestorePrefixAt(text, i, '<', "cc;", "&lt");
				text = CharacterEntities.RestorePrefixAt(text, i, '<', "cir;", "&lt");
				text = CharacterEntities.RestorePrefixAt(text, i, '<', "dot;", "&lt");
				text = CharacterEntities.RestorePrefixAt(text, i, '<', "hree;", "&lt");
				text = CharacterEntities.RestorePrefixAt(text, i, '<', "imes;", "&lt");
				text = CharacterEntities.RestorePrefixAt(text, i, '<', "larr;", "&lt");
				text = CharacterEntities.RestorePrefixAt(text, i, '<', "quest;", "&lt");
				text = CharacterEntities.RestorePrefixAt(text, i, '<', "ri;", "&lt");
				text = CharacterEntities.RestorePrefixAt(text, i, '<', "rie;", "&lt");
				text = CharacterEntities.RestorePrefixAt(text, i, '<', "rif;", "&lt");
				text = CharacterEntities.RestorePrefixAt(text, i, '<', "rPar;", "&lt");
				text = CharacterEntities.RestorePrefixAt(text, i, '¬', "indot;", "&not");
				text = CharacterEntities.RestorePrefixAt(text, i, '¬', "inE;", "&not");
				text = CharacterEntities.RestorePrefixAt(text, i, '¬', "inva;", "&not");
				text = CharacterEntities.RestorePrefixAt(text, i, '¬', "invb;", "&not");
				text = CharacterEntities.RestorePrefixAt(text, i, '¬', "invc;", "&not");
				text = CharacterEntities.RestorePrefixAt(text, i, '¬', "niva;", "&not");
				text = CharacterEntities.RestorePrefixAt(text, i, '¬', "nivb;", "&not");
				text = CharacterEntities.RestorePrefixAt(text, i, '¬', "nivc;", "&not");
				text = CharacterEntities.RestorePrefixAt(text, i, '¬', "ni;", "&not");
				text = CharacterEntities.RestorePrefixAt(text, i, '\x00b6', "llel;", "&para");
				text = CharacterEntities.RestorePrefixAt(text, i, '×', "b;", "&times");
				text = CharacterEntities.RestorePrefixAt(text, i, '×', "bar;", "&times");
				text = CharacterEntities.RestorePrefixAt(text, i, '×', "d;", "&times");
				text = CharacterEntities.RestorePrefixAt(text, i, '¢', "erdot;", "&cent");
				text = CharacterEntities.RestorePrefixAt(text, i, '©', "sr;", "&copy");
			}
			return text;
		}
		
		/// <summary>
		/// Example: with text "a&gt;cc;", index 1 and suffix "cc;", the char is '&gt;' and the
		/// length 5 is at least 1+1+3. The substring from 2 to 5 is "cc;", so the result is "a" +
		/// "&amp;gt" + "cc;" = "a&amp;gtcc;".
		/// </summary>
		private static string RestorePrefixAt(string text, int index, int ch, string suffix, string prefix)
		{
			int code = (int) text[index];
			if (code != ch)
			{
				return text;
			}
			// Guards the substring so the suffix never reads past the end of the text.
			if (text.Length < index + 1 + suffix.Length)
			{
				return text;
			}
			if (System.StringEx.JavaSubstring(text, index + 1, index + 1 + suffix.Length).Equals(suffix))
			{
				return System.StringEx.JavaSubstring(text, 0, index) + prefix + suffix + System.StringEx.JavaSubstring(text, index + 1 + suffix.Length, text.Length);
			}
			return text;
		}
		
		private static string CombineDoubleChars(string text)
		{
			// A string shorter than 2 cannot hold a base char plus a mark. The tables then run in
			// a fixed order, each over the previous output.
			if (text == null || text.Length < 2)
			{
				return text;
			}
			text = CharacterEntities.CombineWith(text, "6A", NameTables.NY);
			text = CharacterEntities.CombineWith(text, "331", NameTables.PY);
			text = CharacterEntities.CombineWith(text, "333", NameTables.QY);
			text = CharacterEntities.CombineWith(text, "338", NameTables.doubleChars338);
			text = CharacterEntities.CombineWith(text, "200A", NameTables.OY);
			text = CharacterEntities.CombineWith(text, "20D2", NameTables.doubleChars20D2);
			text = CharacterEntities.CombineWith(text, "20E5", NameTables.doubleChars20E5);
			text = CharacterEntities.CombineWith(text, "FE00", NameTables.doubleCharsFE00);
			return text;
		}
		
		/// <summary>
		/// Replaces a base char followed by a combining mark with its precomposed char from the
		/// table. Index steps back one so it stays at the merged char.
		/// </summary>
		private static string CombineWith(string text, string combiningHex, string table)
		{
			string combining = E.Ft(combiningHex);
			int index = -1;
			// A mark at index 0 has no base and is left as it is. Each merge replaces the chars at
			// index-1 and index with one char, so the text shortens by one.
			while ((index = System.StringEx.JavaIndexOf(text, combining, index)) > -1)
			{
				if (index > 0)
				{
					string previous = E.Kt(text, index - 1);
					if (CharacterEntities.HasCombination(table, previous))
					{
						string combinedHex = CharacterEntities.CombinationFor(table, previous);
						string combined = E.Ft(combinedHex);
						text = System.StringEx.JavaSubstring(text, 0, index - 1) + combined + System.StringEx.JavaSubstring(text, index + 1, text.Length);
						index--;
					}
				}
				index++;
			}
			return text;
		}
		
		private static bool HasCombination(string table, string hex)
		{
			// The ";" before the hex anchors the match to a whole base field of a record.
			return System.StringEx.JavaIndexOf(table, ";" + hex + "=") > -1;
		}
		
		private static string CombinationFor(string table, string hex)
		{
			string key = ";" + hex + "=";
			int index = System.StringEx.JavaIndexOf(table, key);
			// For a record ";base=combined;" this reads from after the key up to the next ";",
			// giving "combined"; it assumes HasCombination already returned true.
			return System.StringEx.JavaSubstring(table, index + key.Length, System.StringEx.JavaIndexOf(table, ";", index + key.Length));
		}
	}
}
