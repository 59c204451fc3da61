namespace quaberia
{
	public class MF : LC
	{

		/// <summary>
		/// Children are joined by an equals operator, never before the first.
		/// </summary>
		public override string qD(TJ context)
		{
		AQ buf = new AQ("");	
		for (int i = 0; i < us().Eba(); i++)
		{
		if (i > 0)
		{
			buf.append(WJ.rL(context.pK(1)) + "<mo>=</mo" + WJ.sL(">", context));
		}
		LC element = (LC) us().@get(i);
		buf.append(element.qD(context.pK(1)));
		}
		return aE(buf.ex(), context);
		}

	}

}
