using System.Windows.Forms;

namespace quaberia {
	public class MPrescriptsBox : LayoutBox{

		/// <summary>
		/// Passes owner and parent unchanged; LayoutBox's constructor does all setup.
		/// </summary>
		public MPrescriptsBox(MathMLElement owner, LayoutBox parent) : base(owner, parent) {}
	}
}
