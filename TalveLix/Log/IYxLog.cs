/*
 * Declares a two-value permission enum that starts at 1, and a logging interface for error and
 * info messages, each optionally with an exception.
 */
using System.Windows.Forms;

namespace TalveLix.Log
{
    public enum PermissionType
    {
        AGREE = 1,
        REFUSE = 2
    }

    public interface IYxLog
    {
        void Error(string strerror);
        void Error(string strerror, System.Exception ex);
        void Info(string strinfo);
        void Info(string strinfo, System.Exception ex);
    }
    
}
