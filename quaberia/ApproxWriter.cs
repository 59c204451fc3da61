namespace quaberia
{

	public class ApproxWriter : OpenMathWriter
	{

		/// <summary>
		/// Joins any number of children with ≃, which appears only between two of them. One child
		/// gives no operator; no children give an empty body passed to wrapInRow.
		/// </summary>
		public override string toMathML(TJ indent)
		{
            AQ appender = new AQ("");

            for (int i = 0; i < getArguments().size(); i++) {
                if (i > 0) {
                    appender.append(WJ.rL(indent.pK(1)) + "<mo>&#x2243;</mo" + WJ.sL(">", indent));
                }
                OpenMathWriter child = (OpenMathWriter) getArguments().@get(i);
                appender.append(child.toMathML(indent.pK(1)));
            }
            return wrapInRow(appender.ex(), indent);
        }
	}

}
