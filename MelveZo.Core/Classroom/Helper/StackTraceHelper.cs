/*
 * Describes the current call chain as text for log messages, outermost caller first, for example
 * "Outer()->Inner()".
 */
using TalveLix.Log;
using System;
using System.Diagnostics;
using System.Linq;

namespace MelveZo.Core.Classroom.Helper
{
    public class StackTraceHelper
    {
        /// <summary> 
        /// 日志获取调用的方法栈信息 ModelName
        /// </summary> 
        public static string GetStackTraceModelName()
        {
            try
            {
                StackTrace sTrace = new StackTrace();
                StackFrame[] sFrame = sTrace.GetFrames();

                //WriteLog's 调用层不用记录名字，要不就只有输出log的方法名不好理解，
                string ignoreNames = "ResponseWrite,ResponseWriteError,";

                string methodName = string.Empty;
                string temp = string.Empty;
                // Starts at 1 to skip this method, and a frame with no IL offset (-1) ends the
                // walk. Names are prepended, so the outermost frame ends up first.
                for (int i = 1; i < sFrame.Length; i++)
                {
                    if (-1 == sFrame[i].GetILOffset())
                    {
                        break;
                    }
                    temp = sFrame[i].GetMethod().Name;
                    // A substring test: any name that appears inside the ignore list, not only the
                    // two listed names, is skipped.
                    if (!ignoreNames.Contains(temp))
                    {
                        methodName = temp + "()->" + methodName;
                    }
                }

                sTrace = null;
                sFrame = null;
                temp = null;
                ignoreNames = null;

                // Removes the trailing "->" left by the last prepend.
                return methodName.TrimEnd(new char[] { '-', '>' });
            }
            catch (Exception ex)
            {
                YxLogger.Error(string.Format("【Error】GetStackTraceModelName:{0}", ex.Message));
            }

            // Any failure is logged and yields an empty string.
            return "";
        }
    }
}
