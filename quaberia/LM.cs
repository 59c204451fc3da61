/*
 * Both methods ignore their arguments and always return an empty string.
 */
namespace quaberia
{
	public class LM
	{
		public static string jP(MathMLElement node, DN settings)
		{
			return "";
		}

		public static string kP(MathMLElement node, int level, CN context)
		{
			return "";
		}
	}

}
