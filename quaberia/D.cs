/*
 * Declares D as an empty public class with no fields or methods.
 */
using System.Windows.Forms;

namespace quaberia {
	public class D {
	}
}
