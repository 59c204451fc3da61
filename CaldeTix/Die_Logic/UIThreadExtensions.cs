using System.Windows.Forms;

namespace CaldeTix.Die_Logic
{
    /// <summary>
    /// Stand-in for the kit's UI-thread helper called as this.UIThread(delegate { ... }) by the resource
    /// panels (ucDocumentDetail, ucKeJianDetail). The code runs on the thread that owns the control:
    /// directly when already there, otherwise through a blocking Invoke, so the caller sees the work done.
    /// </summary>
    public static class UIThreadExtensions
    {
        public static void UIThread(this Control control, MethodInvoker code)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(code);
            }
            else
            {
                code();
            }
        }
    }
}
