/*
 * Holds process-wide settings in static fields: a web-app flag that is true until setWebApp
 * changes it, and folder URLs for fonts and glyphs that keep their initial values until set.
 */
namespace quaberia
{
	public class ApplicationConfiguration
	{

		private static bool webApp = true;

		private static string fontsFolderUrl = "";

		private static string glyphsFolderUrl = "";

		public static bool isWebApp()
		{
		return webApp;
		}

		public static void setWebApp(bool value)
		{
		webApp = value;
		}

		public static string getFolderUrlForFonts()
		{
		return fontsFolderUrl;
		}

		public static void setFolderUrlForFonts(string url)
		{
		fontsFolderUrl = url;
		}

		public static string getFolderUrlForGlyphs()
		{
		return glyphsFolderUrl;
		}

		public static void setFolderUrlForGlyphs(string url)
		{
		glyphsFolderUrl = url;
		}
	}

}
