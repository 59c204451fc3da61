/*
 * Adds five string values to a row element, each with its own getter and setter; nothing here
 * reads or checks them, so any value, null included, is kept as given.
 */
namespace quaberia
{

	public class PaddedElement : RowElement
	{

		private string IY;
		private string W2;
		private string HY;
		private string X2;
		private string Y2;

		public PaddedElement(IMathMLNode yZ) : base(yZ)
		{
		}

		public virtual string Ou()
		{
			return IY;
		}

		public virtual void jw(string UZ)
		{
			this.IY = UZ;
		}

		public virtual string my()
		{
			return W2;
		}

		public virtual void ny(string H2)
		{
			this.W2 = H2;
		}

		public virtual string Pu()
		{
			return HY;
		}

		public virtual void kw(string VZ)
		{
			this.HY = VZ;
		}

		public virtual string Xy()
		{
			return X2;
		}

		public virtual void Yy(string Z2)
		{
			this.X2 = Z2;
		}

		public virtual string Zy()
		{
			return Y2;
		}

		public virtual void az(string a3)
		{
			this.Y2 = a3;
		}
	}
}
