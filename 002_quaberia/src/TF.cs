namespace quaberia
{
	public class TF : LC
	{
		/// <summary>
		/// Renders a ceiling with U+2308 and U+2309; only the first child is used and no children
		/// gives "".
		/// </summary>
		public override string qD(TJ format)
		{
			AQ result = new AQ("");
			if (us().Eba() > 0)
			{
				result.append(WJ.rL(format) + "<mfenced open='&#x2308;' close='&#x2309;'" + WJ.sL(">", format));
				LC child = (LC)us().@get(0);
				result.append(child.qD(format.qK(1, false)));
				result.append(WJ.rL(format) + "</mfenced" + WJ.sL(">", format));
			}
			return result.ex();
		}
	}
	
}
