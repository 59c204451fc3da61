/*
 * Two enums: check-box styles style0–style2, and a status that is either EXAMPLE = 0 or EXERCISE =
 * 1.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace sellaVio.View.CommonContrls
{
    public enum CheckStyle
    {
        style0,
        style1,
        style2
    }

    public enum CheckStatus
    {
        EXAMPLE,
        EXERCISE
    }
}
