using System.Windows.Forms;

namespace quaberia {
	/// <summary>
	/// Adds nothing to KL.
	/// </summary>
	public class StackRowWriter : ElementWriter {
	}
}
