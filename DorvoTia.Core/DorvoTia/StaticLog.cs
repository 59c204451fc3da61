/*
 * Declares a logging contract with a plain-message overload and an event-typed overload.
 */
using System;

namespace DorvoTia
{
    public interface StaticLog
    {
        void Log(String log);
        void Log(String eventType, String Log);
    }
}
