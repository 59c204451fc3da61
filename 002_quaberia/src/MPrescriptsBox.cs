using System.Windows.Forms;

namespace quaberia {
	public class MPrescriptsBox : LayoutBox{

		/// <summary>
		/// Passes owner and parent unchanged; HO's constructor does all setup.
		/// </summary>
		public MPrescriptsBox(MathMLElement owner, LayoutBox parent) : base(owner, parent) {}
	}
}
