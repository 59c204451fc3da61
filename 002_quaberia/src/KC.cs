namespace quaberia
{
	public class KC : LC
	{
		public override string qD(TJ HX)
		{
			AQ buf = new AQ("");

			// Only a single child is rendered, wrapped in a fixed operator name and parentheses.
			// Any other child count writes nothing.
			if (this.us().Eba() == 1)
			{
				buf.append(WJ.rL(HX) + "<mrow" + WJ.sL(">", HX));
				buf.append(WJ.rL(HX.pK(1)) + "<mo>&#x211b;</mo" + WJ.sL(">", HX));
				buf.append(WJ.rL(HX.pK(1)) + "<mo>&#x2061;</mo" + WJ.sL(">", HX));
				buf.append(WJ.rL(HX.pK(1)) + "<mo>(</mo" + WJ.sL(">", HX));
				LC mb = (LC) this.us().get(0);
				buf.append(mb.qD(HX.qK(1, false)));
				buf.append(WJ.rL(HX.pK(1)) + "<mo>)</mo" + WJ.sL(">", HX));
				buf.append(WJ.rL(HX) + "</mrow" + WJ.sL(">", HX));
			}
			return buf.ex();
		}
	}

}
