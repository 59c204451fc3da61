/*
 * Holds the STA entry point, which only sets WinForms rendering defaults.
 */
using System;
using System.Windows.Forms;
using FenvaTix;


namespace FenvaTix
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
