namespace quaberia
{
	/// <summary>
	/// This setting class contains setting parametes of
	/// general set within mathml to latex translation.
	/// </summary>
	public class NJ : FormulaSettings
	{

		/// <summary>
		/// Defaults are a factor of 0.58 and 33% for both space and letter widths.
		/// </summary>
		private double factor = 0.58;

		private string spaceWidth = "33%";
		private string letterWidth = "33%";

		public override string jC()
		{
			return spaceWidth;
		}

		public override void kC(string n5)
		{
			spaceWidth = n5;
		}

		public override double yz()
		{
			return factor;
		}

		public override void zz(double B3)
		{
			factor = B3;
		}

		/// <returns> the letter width. default is 33% </returns>
		public override string Ix()
		{
			return letterWidth;
		}

		/// <summary>
		/// sets the letter width as a ratio. default is 33%
		/// </summary>
		public override void Jx(string e2)
		{
			letterWidth = e2;
		}

	}

}
