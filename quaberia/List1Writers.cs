namespace quaberia
{
	/// <summary>
	/// The writer factory of the OpenMath dictionary list1: map, suchthat
	/// and list; an unknown name gives a plain OpenMathWriter.
	/// </summary>
	public class List1Writers
	{
		public static OpenMathWriter ForName(string name)
		{
			if (name.Equals("map"))
			{
				return new ListMapWriter();
			}
			if (name.Equals("suchthat"))
			{
				return new ListSuchThatWriter();
			}
			if (name.Equals("list"))
			{
				return new ListWriter();
			}
			return new OpenMathWriter();
		}
	}
}
