/*
 * Resolves a font file for a family, style and character from a static, shared registry of family
 * configs filled through zS. tS tries the requested family, then the default family, then, when
 * fallback is enabled, each unused name from the comma-separated fallback list. Within each
 * family, FindFont retries with styles stepped through StyleContext.fK until normal is reached. A
 * comma-delimited record of checked family names keeps any family from being tried twice, and null
 * is returned when every candidate fails.
 */
using System;

namespace quaberia
{
	public class FontFamilies
	{
		private static bool useFallbackFamilies = false;

		private static string fallbackFamilies = "";

		private static string defaultFamily = "";

		private static XP families = null;

		public static FontFile tS(string family, string style, string character)
		{
			string tried = "";
			FontFamilyConfig config = FindFamily(family);
			if (config == null)
			{
				throw new System.Exception("No configuration for family:" + family);
			}
			FontFile font = FindFont(config, style, character);
			if (font != null)
			{
				return font;
			}
			// Surrounding commas make later checks match whole names: tried ",serif," contains
			// ",serif," but ",sans-serif," does not.
			tried = "," + config.wS() + ",";
			// Skipped when the requested family already is the default; a null family also skips
			// here, since FindFamily already resolved it to the default.
			if (family != null && !family.Equals(defaultFamily))
			{
				config = FindFamily(defaultFamily);
				font = FindFont(config, style, character);
				if (font != null)
				{
					return font;
				}
				tried = tried + config.wS() + ",";
			}
			if (useFallbackFamilies)
			{
				config = NextFallbackFamily(tried);
				while (config != null)
				{
					tried = tried + config.wS() + ",";
					font = FindFont(config, style, character);
					if (font != null)
					{
						return font;
					}
					config = NextFallbackFamily(tried);
				}
			}
			return null;
		}

		private static FontFamilyConfig NextFallbackFamily(string tried)
		{
			// Rescans the whole list on each call and returns the first name not yet tried; empty
			// entries from doubled or trailing commas are skipped.
			string[] names = fallbackFamilies.Split(',');
			for (int i = 0; i < names.Length; i++)
			{
				if (names[i].Length > 0 && tried.IndexOf("," + names[i] + ",") == -1)
				{
					// A listed name with no registered config returns null, which ends the
					// caller's fallback loop even if later names remain.
					return FindFamily(names[i]);
				}
			}
			return null;
		}

		private static FontFile FindFont(FontFamilyConfig config, string style, string character)
		{
			FontFile font;
			if ((font = config.RS(style, character)) != null)
			{
				return font;
			}
			// Falls back through StyleContext.fK until the style reaches "normal". The loop only ends if
			// that chain actually arrives at "normal".
			while (!"normal".Equals(style))
			{
				style = StyleContext.fK(style);
				if ((font = config.RS(style, character)) != null)
				{
					return font;
				}
			}
			return null;
		}

		public static string wS(string style)
		{
			// Returns the name of the first registered config whose QS accepts the style, or the
			// default family when none does.
			for (int i = 0; i < yS().size(); i++)
			{
				FontFamilyConfig config = (FontFamilyConfig)yS().@get(i);
				if (config.QS(style))
				{
					return config.wS();
				}
			}
			return defaultFamily;
		}

		private static FontFamilyConfig FindFamily(string family)
		{
			// Null or empty names fall back to the default family.
			if (family == null || family.Length == 0)
			{
				family = defaultFamily;
			}
			for (int i = 0; i < yS().size(); i++)
			{
				FontFamilyConfig config = (FontFamilyConfig)yS().@get(i);
				if (config.wS().Equals(family))
				{
					return config;
				}
			}
			return null;
		}

		public static XP yS()
		{
			// Created lazily so zS and lookups work without any prior setup.
			if (families == null)
			{
				families = new JavaArrayList();
			}
			return families;
		}

		public static void zS(FontFamilyConfig config)
		{
			yS().@add(config);
		}

		public static FontFile GR()
		{
			FontFamilyConfig config = FindFamily(defaultFamily);
			return config.RS("normal", "X");
		}

		public static string AS()
		{
			return fallbackFamilies;
		}

		public static void BS(string value)
		{
			fallbackFamilies = value;
		}

		public static string CS()
		{
			return defaultFamily;
		}

		public static void DS(string value)
		{
			defaultFamily = value;
		}

		public static bool ES()
		{
			return useFallbackFamilies;
		}

		public static void FS(bool value)
		{
			useFallbackFamilies = value;
		}
	}

}
