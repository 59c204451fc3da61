namespace quaberia {
	/// <summary>
	/// Adds nothing of its own; both arguments pass unchanged to MO's constructor.
	/// </summary>
	public class SN : MO {
		public SN(MathMLElement E1, HO raa) : base(E1, raa) {
		}
	}
}
