namespace quaberia
{
	/// <summary>
	/// Inequalities notation
	/// </summary>
	public class NF : LC
	{
		public override string qD(TJ HX)
		{
			AQ buf = new AQ("");

			for (int n = 0; n < this.us().Eba(); n++)
			{
				// The operator goes only between neighbours. Three children give two operators,
				// and one child gives none.
				if (n > 0)
				{
					buf.append(WJ.rL(HX.pK(1)) + "<mo>&#x2265;</mo" + WJ.sL(">", HX));
				}
				LC mb = (LC) this.us().get(n);
				buf.append(mb.qD(HX.pK(1)));
			}

			return aE(buf.ex(), HX);
		}
	}

}
