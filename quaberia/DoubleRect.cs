/*
 * Holds a rectangle's position and size as doubles, set once in the constructor and read back
 * through virtual getters that subclasses may override.
 */
namespace quaberia
{
	public class DoubleRect
	{
		private double x;

		private double y;

		private double width;

		private double height;

		public DoubleRect(double x, double y, double width, double height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public virtual double CU()
		{
			return x;
		}

		public virtual double EU()
		{
			return y;
		}

		public virtual double Ou()
		{
			return width;
		}

		public virtual double Pu()
		{
			return height;
		}
	}

}
