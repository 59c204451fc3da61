// Stands in for the missing TalveLix.Log.YxLogger (written from its callers in 001, 004 and the
// classroom cores: SetLogProxy, Init, Debug, Info, Warn, Error).
using System;

namespace TalveLix.Log
{
    /// <summary>
    /// Library-wide log entry. Once SetLogProxy has been called every line goes to that IYxLog
    /// (the program passes YxLogImpl); before that, lines go straight to LogManager. Debug lines
    /// are written only after Init(true).
    /// </summary>
    public static class YxLogger
    {
        private static IYxLog logProxy;
        private static bool debugEnabled = false;

        /// <summary>
        /// isDebug turns the Debug lines on or off.
        /// </summary>
        public static void Init(bool isDebug)
        {
            debugEnabled = isDebug;
        }

        public static void SetLogProxy(IYxLog log)
        {
            logProxy = log;
        }

        public static void Debug(object message)
        {
            if (!debugEnabled || message == null) return;
            Info(string.Format("[debug]{0}", message));
        }

        public static void Debug(string format, params object[] args)
        {
            if (!debugEnabled) return;
            Info(string.Format("[debug]{0}", string.Format(format, args)));
        }

        public static void Info(string strinfo)
        {
            if (logProxy != null)
            {
                logProxy.Info(strinfo);
            }
            else
            {
                LogManager.WriteInfo(strinfo);
            }
        }

        public static void Info(string strinfo, Exception ex)
        {
            if (logProxy != null)
            {
                logProxy.Info(strinfo, ex);
            }
            else
            {
                LogManager.WriteInfo(strinfo, ex);
            }
        }

        /// <summary>
        /// IYxLog has no warning level, so warnings are written as info lines tagged [warn].
        /// </summary>
        public static void Warn(string strwarn)
        {
            Info(string.Format("[warn]{0}", strwarn));
        }

        public static void Error(string strerror)
        {
            if (logProxy != null)
            {
                logProxy.Error(strerror);
            }
            else
            {
                LogManager.WriteError(strerror);
            }
        }

        public static void Error(string strerror, Exception ex)
        {
            if (logProxy != null)
            {
                logProxy.Error(strerror, ex);
            }
            else
            {
                LogManager.WriteError(strerror, ex);
            }
        }
    }
}
