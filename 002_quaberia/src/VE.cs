namespace quaberia
{
	public class VE : LC
	{
		public override string qD(TJ context)
		{
			return WJ.rL(context) + "<mi>&gamma;</mi" + WJ.sL(">", context);
		}
	}
}
