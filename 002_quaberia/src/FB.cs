namespace quaberia
{
	/// <summary>
	/// Holds a text string plus a separate item list that starts empty.
	/// </summary>
	public class FB : Z
	{

		private string text;
		private XP items = new WP();

		public FB(R yZ) : base(yZ)
		{
		}

		public override void hv(RJ dZ)
		{
			base.hv(dZ);
		}

		public virtual string kq()
		{
			return text;
		}

		public virtual void cD(string G5)
		{
			text = G5;
		}

		public virtual XP dD()
		{
			return items;
		}
	}

}
