/*
 * A row element that only stores three text attributes behind paired getters and setters; uz/vz,
 * wz/xz and Az/Bz reuse CarriesElement's accessor names for different fields.
 */
namespace quaberia
{
	public class CarryElement : RowElement
	{
		private string location;

		private string crossout;

		private string thickness;

		public CarryElement(IMathMLNode parent) : base(parent)
		{
		}

		public virtual string uz()
		{
			return location;
		}

		public virtual void vz(string value)
		{
			location = value;
		}

		public virtual string wz()
		{
			return crossout;
		}

		public virtual void xz(string value)
		{
			crossout = value;
		}

		public virtual string Az()
		{
			return thickness;
		}

		public virtual void Bz(string value)
		{
			thickness = value;
		}
	}

}
