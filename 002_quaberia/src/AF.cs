namespace quaberia
{
	/// <summary>
	/// Always outputs the pi identifier.
	/// </summary>
	public class AF:LC
	{
		public override string qD(TJ format)
		{
			return WJ.rL(format) + "<mi>&pi;</mi" + WJ.sL(">", format);
		}
	}
}
