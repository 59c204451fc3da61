namespace quaberia
{

	/// <summary>
	/// Settings with fixed defaults: a scale of 0.65, an indent of 35% and spacing of 14%.
	/// </summary>
	public class OJ : QJ
	{
		public override string getIndentWidth()
		{
			return indentWidth;
		}

		public override void setIndentWidth(string value)
		{
			indentWidth = value;
		}

		public override double getScaleFactor()
		{
			return scaleFactor;
		}

		public override void setScaleFactor(double value)
		{
			scaleFactor = value;
		}

		public override string getSpacing()
		{
			return spacing;
		}

		public override void setSpacing(string value)
		{
			spacing = value;
		}

		private double scaleFactor = 0.65;
		private string indentWidth = "35%";
		private string spacing = "14%";
	}

}
