namespace quaberia
{
	public class IB : HB
	{

		private EB firstChild;

		public IB(R source) : base(source)
		{
		}

		public override void hv(RJ context)
		{
		base.hv(context);
		// The first child is taken out of the list into firstChild; each hv call removes one more.
		if (us() != null && us().Eba() > 0)
		{
			firstChild = (EB) us().@get(0);
			us().@remove(0);
		}
		}

		public virtual EB kD()
		{
		return firstChild;
		}

		public virtual void lD(EB value)
		{
		firstChild = value;
		}
	}

}
