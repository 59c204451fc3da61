namespace quaberia
{

	public class DN
	{

		private bool flag;

		private DisplayAttributes settings = new DisplayAttributes();

		public virtual bool uR()
		{
		return flag;
		}

		public virtual void vR(bool value)
		{
		flag = value;
		}

		public virtual DisplayAttributes wR()
		{
		return settings;
		}

		/// <summary>
		/// The copy gets its own DisplayAttributes instance, filled through aO.
		/// </summary>
		public DN Ry()
		{
		DN jn = new DN();
		jn.vR(flag);
		jn.wR().aO(settings);
		return jn;
		}

	}

}
