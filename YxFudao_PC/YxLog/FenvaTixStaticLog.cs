/*
 * Forwards log lines to StaticLogInfoBll under the Agora log type through one lazily created
 * shared instance. A line is dropped when it matches the previous line and arrives within 1000 ms
 * of it. Both overloads share the same last-line and last-time fields.
 */
using System;
using FenvaTix;
using YxFudao_PC.UtilityHelper;
using TalveLix.Log;

namespace YxFudao_PC.YxLog
{
    /// <summary>
    /// 用于agora sdk日志打印
    /// </summary>
    public class FenvaTixStaticLog : FenvaTix.StaticLog
    {
        private static FenvaTixStaticLog instance;
        public static FenvaTixStaticLog Instance
        {
            get
            {
                if (instance == null)
                {
                    // The second null check inside the lock stops two threads that both passed the
                    // outer check from each creating an instance.
                    lock (lockObj)
                    {
                        if (instance == null)
                            instance = new FenvaTixStaticLog();
                    }
                }

                return instance;
            }
        }

        FenvaTixStaticLog()
        {
        }
        private static readonly object lockObj = new object();

        string lastLogString = string.Empty;
        DateTime lastLogTime = DateTime.MinValue;
        readonly int repeatLogInterval = 1000; //两边相同log的时间间隔小于1s就不上传

        public void Log(string log)
        {
            if (lastLogString == log)
            {
                // The time is reset only when a line is sent. For one text repeated every 600 ms,
                // sends happen at 0 and 1200 ms; the 600 ms repeat is dropped.
                if ((DateTime.Now - lastLogTime).TotalMilliseconds < repeatLogInterval)
                {
                    //1s内重复的agora log，直接忽略
                    return;
                }
            }

            lastLogString = log;
            lastLogTime = DateTime.Now;

            StaticLogInfoBll.Instance.SendLogMsg(EnumHelper.GetDescription(StaticLogInfoBll.LogType.LogType_Agora, true), log);
        }

        public void Log(string eventType, string log)
        {
            // Only the text is compared, not eventType, so a repeat from either overload counts.
            if (lastLogString == log)
            {
                if ((DateTime.Now - lastLogTime).TotalMilliseconds < repeatLogInterval)
                {
                    //1s内重复的agora log，直接忽略
                    return;
                }
            }

            lastLogString = log;
            lastLogTime = DateTime.Now;

            StaticLogInfoBll.Instance.SendLogMsg(EnumHelper.GetDescription(StaticLogInfoBll.LogType.LogType_Agora, true), eventType, log);
        }
    }
}
