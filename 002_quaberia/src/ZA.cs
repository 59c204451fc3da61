namespace quaberia
{
	public class ZA : Z
	{

		private Z baseElement;

		private Z sub;

		private string subscriptShift;

		private string extraShift;

		public ZA(R source) : base(source)
		{
		}

		public override void hv(RJ context)
		{
		// At least two children are needed: base first, subscript second; they are re-read on
		// every hv.
		baseElement = (Z) us().@get(0);
		sub = (Z) us().@get(1);
		// The subscript gets Pw(1) before base processing.
		sub.Pw(1);
		base.hv(context);
		}

		public virtual Z Bx()
		{
		return baseElement;
		}

		public virtual Z Qx()
		{
		return sub;
		}

		public virtual string Ex()
		{
		return subscriptShift;
		}

		public virtual void Hx(string value)
		{
		subscriptShift = value;
		}

		public virtual string Ix()
		{
		return extraShift;
		}

		public virtual void Jx(string value)
		{
		extraShift = value;
		}
	}

}
