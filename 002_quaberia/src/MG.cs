namespace quaberia
{
	public class MG : LC
	{

		/// <summary>
		/// Writes a subset relation: the first child, the ⊂ operator, then the second. Expects at
		/// least two children; with fewer, the get fails, and any extra children are ignored.
		/// </summary>
		public override string qD(TJ indent)
		{
            LC hatChild = (LC) us().@get(0);
            LC expChild = (LC) us().@get(1);

            AQ appender = new AQ("");

            appender.append(WJ.rL(indent) + "<mrow" + WJ.sL(">", indent));

            appender.append(hatChild.qD(indent.pK(1)));

            appender.append(WJ.rL(indent.pK(1)) + "<mo>&#x2282;</mo" + WJ.sL(">", indent));

            appender.append(expChild.qD(indent.pK(1)));

            appender.append(WJ.rL(indent) + "</mrow" + WJ.sL(">", indent));

            return appender.ex();
        }
	}
}
