// Stands in for the missing PrimaryScreen helper of UtilityHelper (written from its callers:
// screen captures multiply the primary screen's logical bounds by ScaleX/ScaleY to get pixels;
// the picture selector sizes itself from the primary screen's WorkingArea).
using System;
using System.Drawing;

namespace YxFudao_PC.UtilityHelper
{
    /// <summary>
    /// Display scaling of the primary screen: 1.0 at 96 DPI, 1.25 at 120 DPI, and so on.
    /// </summary>
    public static class PrimaryScreen
    {
        private static float DpiOf(bool horizontal)
        {
            try
            {
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    return horizontal ? g.DpiX : g.DpiY;
                }
            }
            catch (Exception)
            {
                return 96f;
            }
        }

        public static float ScaleX
        {
            get { return DpiOf(true) / 96f; }
        }

        public static float ScaleY
        {
            get { return DpiOf(false) / 96f; }
        }

        /// <summary>The primary screen less the task bar, in logical pixels.</summary>
        public static Rectangle WorkingArea
        {
            get { return System.Windows.Forms.Screen.PrimaryScreen.WorkingArea; }
        }
    }
}
