namespace quaberia {
	public class MNBox : TokenBox {
		/// <summary>
		/// Adds nothing of its own; both arguments pass unchanged to TokenBox's constructor.
		/// </summary>
		public MNBox(MathMLElement E1, LayoutBox raa) : base(E1, raa) {
		}
	}
}
