// Stands in for the missing static-log facade TalveLix.Log.YxStaticLoger (written from its
// callers: Instance.Log(msg), Instance.LogWithType(type, msg), and its use as the cores'
// static log proxy). It hands every line to the program's statistics log, StaticLogInfoBll.
using YxFudao_PC.UtilityHelper;

namespace TalveLix.Log
{
    /// <summary>
    /// 静态日志入口: 页面、接口的统计日志统一经此写入 StaticLogInfoBll 落盘并上报.
    /// Log without a type files the line as a user log; LogWithType passes the caller's type
    /// (usually a LogType description) through unchanged.
    /// </summary>
    public class YxStaticLoger : FenvaTix.StaticLog
    {
        private static readonly object lockObject = new object();
        private static YxStaticLoger instance;

        public static YxStaticLoger Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockObject)
                    {
                        if (instance == null)
                        {
                            instance = new YxStaticLoger();
                        }
                    }
                }
                return instance;
            }
        }

        private YxStaticLoger()
        {
        }

        /// <summary>
        /// 未指定类型的日志按用户日志(userloginfo)上报
        /// </summary>
        private static string DefaultLogType
        {
            get { return StaticLogInfoBll.LogType.LogType_UserLog.GetDescription(true); }
        }

        public void Log(string log)
        {
            StaticLogInfoBll.Instance.SendLogMsg(DefaultLogType, log);
        }

        /// <summary>
        /// The StaticLog overload: eventType goes into the event field of the record.
        /// </summary>
        public void Log(string eventType, string log)
        {
            StaticLogInfoBll.Instance.SendLogMsg(DefaultLogType, eventType, log);
        }

        public void LogWithType(string logType, string log)
        {
            StaticLogInfoBll.Instance.SendLogMsg(logType, log);
        }
    }
}
