/*
 * Wraps YxLogger so every FenvaTix log line gets a tag, while FenvaTixStaticLog forwards events to
 * an optional StaticLog sink and always writes them to the FenvaTix info log as well.
 */
using System;
using TalveLix.Log;

namespace FenvaTix.Core {
    /// <summary>
    /// Every message starts with "[FenvaTix]", and errors also get "[error]": Error("x") logs
    /// "[FenvaTix][error]x".
    /// </summary>
    internal class FenvaTixLogger {

        const string TAG = "FenvaTix";

        public static void Error(String strerror) {
            YxLogger.Error(String.Format("[{0}][{1}]{2}", TAG, "error", strerror));
        }

        public static void Error(String strerror, Exception ex) {
            YxLogger.Error(String.Format("[{0}][{1}]{2}", TAG, "error", strerror), ex);
        }

        public static void Info(String strinfo) {
            YxLogger.Info(String.Format("[{0}]{1}", TAG, strinfo));
        }

        public static void Info(String strinfo, Exception ex) {
            YxLogger.Info(String.Format("[{0}]{1}", TAG, strinfo), ex);
        }

        public static void Debug(String strinfo) {
            // The object cast binds to YxLogger.Debug's object overload, so the message is passed
            // as a value.
            YxLogger.Debug((object)String.Format("[{0}]{1}", TAG, strinfo));
        }

        /// <summary>
        /// Only the prefix is formatted here, so placeholders in format survive: Debug("x={0}", 5)
        /// passes "[FenvaTix]x={0}" and 5 on to YxLogger.Debug.
        /// </summary>
        public static void Debug(string format, object arg0) {
            YxLogger.Debug(String.Format("[{0}]{1}", TAG, format), arg0);
        }

        public static void Debug(String format, Object arg0, Object arg1) {
            YxLogger.Debug(String.Format("[{0}]{1}", TAG, format), arg0, arg1);
        }

        public static void Debug(String format, Object arg0, Object arg1, Object arg2) {
            YxLogger.Debug(String.Format("[{0}]{1}", TAG, format), arg0, arg1, arg2);
        }
        public static void Debug(String format, Object arg0, Object arg1, Object arg2, Object arg3) {
            YxLogger.Debug(String.Format("[{0}]{1}", TAG, format), arg0, arg1, arg2, arg3);
        }
    }
}

namespace FenvaTix {
    using FenvaTix.Core;

    internal class FenvaTixStaticLog {

        /// <summary>
        /// Null until Init; Log then skips the sink but still writes to FenvaTixLogger.
        /// </summary>
        private static StaticLog staticLog;

        public static void Init(StaticLog staticLog) {
            FenvaTixStaticLog.staticLog = staticLog;
        }

        /// <summary>
        /// Log("a") sends "a" to the sink and "[FenvaTix][StaticLog]a" to the info log.
        /// </summary>
        public static void Log(String log) {
            staticLog?.Log(log);
            FenvaTixLogger.Info(String.Format("[StaticLog]{0}", log));
        }

        /// <summary>
        /// eventType goes only to the sink; the info log line carries just log.
        /// </summary>
        public static void Log(String eventType, String log) {
            staticLog?.Log(eventType, log);
            FenvaTixLogger.Info(String.Format("[StaticLog]{0}", log));
        }
    }
}
