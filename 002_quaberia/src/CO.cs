namespace quaberia {
	public class CO : EP {
		/// <summary>
		/// Adds nothing of its own; both arguments pass unchanged to EP's constructor.
		/// </summary>
		public CO(MathMLElement E1, HO raa) : base(E1, raa) {
		}
	}
}
