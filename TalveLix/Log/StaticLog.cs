/*
 * Declares a logging interface that takes a message, optionally paired with an event type.
 */
using System.Windows.Forms;

namespace TalveLix.Log
{
    public interface StaticLog
    {
        void Log(string log);
        void Log(string eventType, string Log);
    }
}
