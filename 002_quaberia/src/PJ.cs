namespace quaberia
{

	/// <summary>
	/// Names of the three output character modes.
	/// </summary>
	public class PJ
	{
		public static string l7 = "CHARS";

		public static string m7 = "ENTITIES";

		public static string n7 = "UNICODE";
	}

}
