/*
 * Loads key=value lines from a text stream into a string dictionary and answers lookups. A later
 * line with the same key replaces the earlier value, lines without '=' are traced as warnings, and
 * unknown keys read as empty.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;


namespace quaberia
{
	internal class JavaProperties
	{

		public JavaProperties()
		{
			properties = new Dictionary<string,string>();
		}

		public void add(string key, string KX)
		{
			properties[key] = KX;
		}

		public void load(StreamReader Oda)
		{
			while (!Oda.EndOfStream)
			{
				string text = Oda.ReadLine();
				if (string.IsNullOrWhiteSpace(text))
				{
					continue;
				}
				Match match = linePattern.Match(text);
				if (!match.Success)
				{
					Trace.TraceWarning("invalid property line : " + text);
				}
				else
				{
					add(match.Groups["key"].Value, match.Groups["value"].Value);
				}
			}
		}

		public string getProperty(string key)
		{
			if (!properties.ContainsKey(key))
			{
				// Callers cannot tell an absent key from a key whose value is empty.
				return string.Empty;
			}
			return properties[key];
		}

		public IEnumerable<string> keySet()
		{
			return properties.Keys;
		}

		private Dictionary<string, string> properties;
		/// <summary>
		/// The greedy key group splits at the last '=', so "a=b=c" gives key "a=b" and value "c".
		/// Spaces on either side are kept.
		/// </summary>
		private static Regex linePattern = new Regex("(?<key>.*)=(?<value>.*)", RegexOptions.Compiled);
	}
}
