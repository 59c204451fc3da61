namespace quaberia
{

	public class LF : LC
	{

		/// <summary>
		/// Joins any number of children with ≃, which appears only between two of them. One child
		/// gives no operator; no children give an empty body passed to aE.
		/// </summary>
		public override string qD(TJ indent)
		{
            AQ appender = new AQ("");

            for (int i = 0; i < us().Eba(); i++) {
                if (i > 0) {
                    appender.append(WJ.rL(indent.pK(1)) + "<mo>&#x2243;</mo" + WJ.sL(">", indent));
                }
                LC child = (LC) us().@get(i);
                appender.append(child.qD(indent.pK(1)));
            }
            return aE(appender.ex(), indent);
        }
	}

}
