/*
 * Names three character modes as public static strings: chars, entities and Unicode.
 */
namespace quaberia
{

	public class CharacterModes
	{
		public static string Chars = "CHARS";

		public static string Entities = "ENTITIES";

		public static string Unicode = "UNICODE";
	}

}
