using System.Windows.Forms;

namespace quaberia {
	public class JO : HO{

		/// <summary>
		/// Passes owner and parent unchanged; HO's constructor does all setup.
		/// </summary>
		public JO(MathMLElement owner, HO parent) : base(owner, parent) {}
	}
}
