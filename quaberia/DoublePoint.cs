/*
 * Holds two doubles fixed by the constructor; CU returns the first and EU the second.
 */
namespace quaberia
{
	public class DoublePoint{
		virtual public double CU()
		{
			return x_def;
		}
		virtual public double EU()
		{
			return y_def;
		}
		private double x_def = 0;
		private double y_def = 0;
		public DoublePoint(double _x, double _y){
			x_def=_x;
			y_def=_y;
		}
	}
}
