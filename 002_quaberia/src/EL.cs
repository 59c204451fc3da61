
namespace quaberia {
public class EL : RK {
		/// <summary>
		/// Adds nothing to RK beyond the constructor.
		/// </summary>
		public  EL( string text) : base( text) {}
}
}
