// Stands in for the missing FrmManangerHelper of UtilityHelper (written from its callers: toasts
// and GIF popups are shown centred over a control or the screen; image viewers and PDF windows
// centre themselves).
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.UtilityHelper
{
    public class FrmManangerHelper
    {
        /// <summary>
        /// Screen location at which a window of size sz is centred over target, or over the
        /// primary screen's working area when target is null (or has no handle yet).
        /// </summary>
        public static Point GetCenterPoint(Size sz, Control target)
        {
            Rectangle area;
            if (target != null && !target.IsDisposed && target.IsHandleCreated)
            {
                area = target.RectangleToScreen(target.ClientRectangle);
            }
            else
            {
                area = Screen.PrimaryScreen.WorkingArea;
            }
            return new Point(area.Left + (area.Width - sz.Width) / 2, area.Top + (area.Height - sz.Height) / 2);
        }

        /// <summary>
        /// Centres ctrl in its parent's client area; a control without a parent (a top-level
        /// form) is centred on the screen it is on.
        /// </summary>
        public static void SetCenterScreen(Control ctrl)
        {
            if (ctrl == null) return;
            Rectangle area;
            if (ctrl.Parent != null)
            {
                area = ctrl.Parent.ClientRectangle;
            }
            else
            {
                area = Screen.FromControl(ctrl).WorkingArea;
            }
            ctrl.Location = new Point(area.Left + (area.Width - ctrl.Width) / 2, area.Top + (area.Height - ctrl.Height) / 2);
        }
    }
}
