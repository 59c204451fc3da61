
namespace quaberia {
public class EL : LatexBlock {
		/// <summary>
		/// Adds nothing to LatexBlock beyond the constructor.
		/// </summary>
		public  EL( string text) : base( text) {}
}
}
