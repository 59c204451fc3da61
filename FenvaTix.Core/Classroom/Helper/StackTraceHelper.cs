/*
 * Builds a readable call chain such as A()->B() from the current stack, outermost caller first,
 * for log messages. Any failure is logged and yields an empty string.
 */
using System;
using System.Diagnostics;
using TalveLix.Log;

namespace FenvaTix.Core.Classroom.Helper
{
    public class StackTraceHelper
    {

        public static string GetStackTraceModelName()
        {
            try
            {
                StackTrace ss = new StackTrace();
                StackFrame[] sfs = ss.GetFrames();
                string fiterString = "ResponseWrite,ResponseWriteError,";
                String returnValue = string.Empty;
                String methodName = string.Empty;
                // Index 0 is this method, so the walk starts at 1 and stops at the first frame
                // without an IL offset. Each name is prepended, so frames B then A produce
                // "A()->B()->" before TrimEnd strips the trailing arrow characters.
                for (int i = 1; i < sfs.Length; i++)
                {
                    if (-1 == sfs[i].GetILOffset())
                    {
                        break;
                    }
                    methodName = sfs[i].GetMethod().Name;
                    // Contains is a substring test on the comma-joined list, so any name found
                    // inside it is skipped too.
                    if (fiterString.Contains(methodName) == false)
                        returnValue = methodName + "()" + "->" + returnValue;

                }
                ss = null;
                sfs = null;
                methodName = null;
                fiterString = null;
                return returnValue.TrimEnd(new char[] { '-', '>' });
            }
            catch (Exception ex)
            {
                YxLogger.Error(String.Format(@"【Error】GetStackTraceModelName:{0}", ex.Message));
            }
            return "";
        }
    }
}
