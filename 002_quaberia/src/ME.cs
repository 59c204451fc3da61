namespace quaberia
{
	/// <summary>
	/// Notation that passes on its first child
	/// </summary>
	public class ME : LC
	{
		public override string xD()
		{
			// At least one child is needed. Any further children are not output.
			LC mb = (LC) this.us().get(0);
			return mb.xD();
		}

		public override string qD(TJ HX)
		{
			AQ buf = new AQ("");

			LC mb = (LC) this.us().get(0);
			buf.append(mb.qD(HX.pK(1)));

			return buf.ex();
		}
	}

}
