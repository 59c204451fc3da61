
namespace quaberia {
public class EL : LatexBlock {
		/// <summary>
		/// Adds nothing to RK beyond the constructor.
		/// </summary>
		public  EL( string text) : base( text) {}
}
}
