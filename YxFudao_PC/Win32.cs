// Stands in for the missing Win32 interop class of YxFudao_PC (written from its callers: window
// drag through WM_SYSCOMMAND, redraw switching, window styles, synthetic mouse clicks).
using System;
using System.Runtime.InteropServices;

namespace YxFudao_PC
{
    /// <summary>
    /// Per the Win32 definition, sending this message with wParam 0 suspends redrawing of a window,
    /// and a nonzero wParam resumes it.
    /// </summary>
    public class Win32
    {
        public const int WM_SETREDRAW = 0x000B;
        public const int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// Sending WM_SYSCOMMAND with SC_MOVE plus HTCAPTION as wParam, after ReleaseCapture,
        /// starts a system move of the window as if its caption were being dragged.
        /// </summary>
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        /// <summary>
        /// These two constants repeat the LEFTDOWN and LEFTUP values of MouseEventFlags, so either
        /// form can be passed to mouse_event.
        /// </summary>
        public const int MOUSEEVENTF_LEFTDOWN = 0x0002;
        public const int MOUSEEVENTF_LEFTUP = 0x0004;

        [Flags]
        public enum MouseEventFlags
        {
            MOVE = 0x0001,
            LEFTDOWN = 0x0002,
            LEFTUP = 0x0004,
            RIGHTDOWN = 0x0008,
            RIGHTUP = 0x0010,
            MIDDLEDOWN = 0x0020,
            MIDDLEUP = 0x0040,
            WHEEL = 0x0800,
            ABSOLUTE = 0x8000
        }

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll")]
        public static extern bool SetCursorPos(int x, int y);

        [DllImport("user32.dll")]
        public static extern bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);

        [DllImport("user32.dll")]
        public static extern void mouse_event(int dwFlags, int dx, int dy, int dwData, int dwExtraInfo);

        /// <summary>
        /// Keeps the low 16 bits, so for 0x00030002 this gives 2 and HIWORD gives 3; the mask keeps
        /// both results non-negative.
        /// </summary>
        public static int LOWORD(uint value)
        {
            return (int)(value & 0xFFFF);
        }

        public static int HIWORD(uint value)
        {
            return (int)((value >> 16) & 0xFFFF);
        }
    }
}
