using System.Windows.Forms;

namespace quaberia {
	/// <summary>
	/// Adds nothing to DM.
	/// </summary>
	public class ErrorWriter : RowWriter {

	}
}
