/*
 * Declares a logging contract taking a message, optionally tagged with an event type.
 */
namespace FenvaTix
{
    public interface StaticLog
    {
        void Log(string log);
        void Log(string eventType,string Log);
    }
}
