namespace quaberia
{
	/// <summary>
	/// _ and ^ operations
	/// </summary>
	public class LD : LC
	{
		private bool reversed;

		public LD(bool b6)
		{
			reversed = b6;
		}

		public override string qD(TJ HX)
		{
			// Exactly two children are needed. Otherwise nothing is written.
			if (this.us().Eba() != 2)
			{
				return "";
			}

			int n = 0;
			int m = 1;
			// reversed swaps which child is written as the base and which as the script.
			if (reversed)
			{
				n = 1;
				m = 0;
			}

			AQ buf = new AQ("");

			buf.append(WJ.rL(HX) + "<msub" + WJ.sL(">", HX));
			LC mb = (LC) this.us().get(n);
			buf.append(mb.qD(HX.qK(1, false)));
			LC mb1 = (LC) this.us().get(m);
			buf.append(mb1.qD(HX.qK(1, false)));
			buf.append(WJ.rL(HX) + "</msub" + WJ.sL(">", HX));

			return buf.ex();
		}
	}

}
