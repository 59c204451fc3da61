/*
 * Holds three formula settings behind overridden getter and setter pairs. They are a scale factor
 * defaulting to 0.65, an indent width of 35% and a spacing of 14%.
 */
namespace quaberia
{

	public class OJ : FormulaSettings
	{
		public override string jC()
		{
			return indentWidth;
		}

		public override void kC(string value)
		{
			indentWidth = value;
		}

		public override double yz()
		{
			return scaleFactor;
		}

		public override void zz(double value)
		{
			scaleFactor = value;
		}

		public override string Ix()
		{
			return spacing;
		}

		public override void Jx(string value)
		{
			spacing = value;
		}

		private double scaleFactor = 0.65;
		private string indentWidth = "35%";
		private string spacing = "14%";
	}

}
