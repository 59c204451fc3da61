/// <summary>
/// ●総和記号及び総乗記号の表記を変えた場合
/// </summary>
namespace quaberia
{
	/// <summary>
	/// Settings for the alternative sum and product notation. Only the script size and the
	/// sub/superscript ratios differ; every other setting is inherited from FormulaSettings.
	/// </summary>
	public class LJ : FormulaSettings
	{

		/// <summary>
		/// These fields shadow the base ones, so a value set through the overridden setters never
		/// reaches the FormulaSettings fields.
		/// </summary>
		private double scriptSizeMultiplier = 0.583;

		private string subscriptRatio = "33%";
		private string superscriptRatio = "33%";

		public override string jC()
		{
			return this.subscriptRatio;
		}
		public override void kC(string n5)
		{
			this.subscriptRatio = n5;
		}
		public override double yz()
		{
			return this.scriptSizeMultiplier;
		}
		public override void zz(double B3)
		{
			this.scriptSizeMultiplier = B3;
		}
		public override string Ix()
		{
			return this.superscriptRatio;
		}
		public override void Jx(string e2)
		{
			this.superscriptRatio = e2;
		}
	}
}
