namespace quaberia
{
	public class QC : LC
	{
		/// <summary>
		/// Passes formatting to the first child; needs at least one child.
		/// </summary>
		public override string qD(TJ format)
		{
			LC child = (LC)us().@get(0);
			return child.qD(format);
		}
	}
	
}
