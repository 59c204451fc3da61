using System.Windows.Forms;

namespace quaberia {
	/// <summary>
	/// Adds nothing to ElementWriter.
	/// </summary>
	public class StackRowWriter : ElementWriter {
	}
}
