namespace quaberia
{

	public class KE : LC
	{

		/// <summary>
		/// Always writes an empty mrow, whatever the children.
		/// </summary>
		public override string qD(TJ indent)
		{
			return "<mrow></mrow>";
		}
	}

}
