namespace quaberia
{

	public class JD : LC
	{

        /// <summary>
        /// Joins children with ⊗, which appears only between two of them. Children are indented
        /// with qK, not pK as in the similar joiners.
        /// </summary>
        public override string qD(TJ indent)
        {
            AQ appender = new AQ("");

            for (int i = 0; i < us().Eba(); i++) {
                if (i > 0) {
                    appender.append(WJ.rL(indent.pK(1)) + "<mo>&#x2297;</mo" + WJ.sL(">", indent));
                }
                LC child = (LC) us().@get(i);
                appender.append(child.qD(indent.qK(1, false)));
            }
            return aE(appender.ex(), indent);
        }
	}

}
