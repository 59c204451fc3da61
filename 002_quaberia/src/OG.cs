namespace quaberia
{
	/// <summary>
	/// Set notation in braces
	/// </summary>
	public class OG : LC
	{
		public override string qD(TJ HX)
		{
			AQ buf = new AQ("");

			// mfenced places its default comma separators between children, so none are written
			// here.
			buf.append(WJ.rL(HX) + "<mfenced open='{' close='}'" + WJ.sL(">", HX));

			for (int n = 0; n < this.us().Eba(); n++)
			{
				LC mb = (LC) this.us().get(n);
				buf.append(mb.qD(HX.pK(1)));
			}

			buf.append(WJ.rL(HX) + "</mfenced" + WJ.sL(">", HX));
			return buf.ex();
		}
	}

}
