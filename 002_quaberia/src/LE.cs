namespace quaberia
{
	public class LE : LC
	{

		public override string qD(TJ context)
		{
		LC operand = (LC) us().@get(0);
		// Only the first child is used; its xD() value becomes the mi content.
		return WJ.rL(context) + "<mi>" + operand.xD() + "</mi" + WJ.sL(">", context);
		}

	}

}
