namespace quaberia
{
	/// <summary>
	/// Emits a bevelled fraction; at least two children are required or the index reads fail before
	/// the null checks.
	/// </summary>
	public class BF : LC
	{
		public override string qD(TJ format)
		{
			LC numerator = (LC)us().@get(0);
			LC denominator = (LC)us().@get(1);
			AQ result = new AQ("");
			result.append(WJ.rL(format) + "<mfrac bevelled='true'" + WJ.sL(">", format));
			if (numerator != null)
			{
				result.append(numerator.qD(format.pK(1)));
			}
			if (denominator != null)
			{
				result.append(denominator.qD(format.pK(1)));
			}
			result.append(WJ.rL(format) + "</mfrac" + WJ.sL(">", format));
			return result.ex();
		}
	}
	
}
