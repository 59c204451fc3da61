using System.Windows.Forms;

namespace quaberia {
	/// <summary>
	/// Adds nothing to RowWriter.
	/// </summary>
	public class ErrorWriter : RowWriter {

	}
}
