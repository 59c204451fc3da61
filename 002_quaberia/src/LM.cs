namespace quaberia
{
	public class LM
	{
		public static string jP(Z node, DN settings)
		{
			return "";
		}

		public static string kP(Z node, int level, CN context)
		{
			return "";
		}
	}

}
