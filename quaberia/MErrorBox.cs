namespace quaberia {
	/// <summary>
	/// Adds nothing of its own; both arguments pass unchanged to MRowBox's constructor.
	/// </summary>
	public class MErrorBox : MRowBox {
		public MErrorBox(MathMLElement E1, LayoutBox raa) : base(E1, raa) {
		}
	}
}
