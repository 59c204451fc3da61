/*
 * Maps numeric codes from the real-time engine and the server API onto the session's warning and
 * error enums. It also builds the integer reasons reported with login, call and session errors.
 * Each mapper is a switch: listed codes map to a specific value, and everything else falls to a
 * fixed or caller-given default. The reason builders keep a caller's sub-reason and make one from
 * the enum only when none was given.
 */
namespace FenvaTix.Core
{
    public class WarningCodeConverter
    {
        /// <summary>
        /// The five listed codes become RTC_VIDEO_ERROR; any other code becomes RTC_NORMAL_ERROR.
        /// </summary>
        public static ClassSessionWarningCode RTCWarningCode2ClassSessionWarningCode(int code)
        {
            // rtc 内部错误
            switch (code)
            {
                case 16:
                case 1003:
                case 1004:
                case 8:
                case 1501:
                    return ClassSessionWarningCode.RTC_VIDEO_ERROR;
                default:
                    return ClassSessionWarningCode.RTC_NORMAL_ERROR;
            }
        }
    }

    public class ErrorCodeConverter
    {
        /// <summary>
        /// 获取登录错误，带子原因
        /// </summary>
        /// <param name="errorCode"></param>
        /// <param name="reason"></param>
        /// <returns></returns>
        public static int GetLoginNetErrorReason(LoginErrorCode errorCode, int reason)
        {
            // -1 marks a missing sub-reason, which is replaced by the enum's numeric value plus
            // 9999. For example, an error code whose value is 3 gives 10002; any other reason is
            // returned unchanged.
            if (reason == -1)
            {
                reason = (int)(errorCode) + 9999;
            }
            return reason;
        }

        /// <summary>
        /// 获取课堂呼叫错误
        /// </summary>
        /// <param name="errorCode"></param>
        /// <param name="reason"></param>
        /// <returns></returns>
        public static int GetClassCallNetErrorReason(ClassCallStartErrorCode errorCode, int reason)
        {
            // Same rule as the login variant: -1 becomes the enum value plus 9999.
            if (reason == -1)
            {
                reason = (int)(errorCode) + 9999;
            }
            return reason;
        }

        /// <summary>
        /// 获取课堂错误
        /// </summary>
        /// <param name="errorCode"></param>
        /// <param name="reason"></param>
        /// <returns></returns>
        public static int GetClassSessionNetErrorReason(ClassSessionErrorCode errorCode, int reason)
        {
            // Same rule again for session errors.
            if (reason == -1)
            {
                reason = (int)(errorCode) + 9999;
            }
            return reason;
        }

        public static ClassCallStartErrorCode LoginErrorCode2ClassCallStartErrorCode(LoginErrorCode loginErrorCode)
        {
            // Only a token error keeps its own meaning; every other login error becomes
            // RTM_LOGIN_ERROR.
            switch (loginErrorCode)
            {
                case LoginErrorCode.RTM_TOKEN_ERROR:
                    return ClassCallStartErrorCode.RTM_TOKEN_ERROR;
                case LoginErrorCode.RTM_LOGIN_ERROR:
                    return ClassCallStartErrorCode.RTM_LOGIN_ERROR;
                default:
                    return ClassCallStartErrorCode.RTM_LOGIN_ERROR;
            }
        }

        public static ClassCallStartErrorCode ApiErrorCode2ClassCallStartErrorCode(int code, ClassCallStartErrorCode defaultCode)
        {
            // Unknown API codes return the caller's defaultCode, so each caller picks the fallback
            // for its own context.
            switch (code)
            {
                case 1101:
                    return ClassCallStartErrorCode.INVALID_COOKIE;
                case 5001:
                    return ClassCallStartErrorCode.TIMETABLE_NOT_EXIST;
                case 5002:
                    return ClassCallStartErrorCode.CLASSROOM_CLOSED;
                case 5003:
                    return ClassCallStartErrorCode.BEYOND_CLASSROOM_ENTRANCE_RANGE;
                case 5004:
                    return ClassCallStartErrorCode.STUDENT_DISABLED;
                case 5005:
                    return ClassCallStartErrorCode.TEACHER_DISABLED;
                case 5006:
                    return ClassCallStartErrorCode.NO_BOUND_RELATIONSHIP;
                case 3001:
                    return ClassCallStartErrorCode.QA_STUDENT_BLOCK;
                case 3002:
                    return ClassCallStartErrorCode.QA_TEACHER_BLOCK;
                case 3003:
                    return ClassCallStartErrorCode.BOTH_BIND;
                case 3004:
                    return ClassCallStartErrorCode.QA_DOU_NOT_ENOUGH;
                case 3005:
                    return ClassCallStartErrorCode.QA_SESSION_CONFLICT;
                case 2003:
                    return ClassCallStartErrorCode.RT_CLASSROOM_CLOSED;
                case 2006:
                    return ClassCallStartErrorCode.RT_FORBID_ENTER_AGORA;
                default:
                    return defaultCode;
            }
        }

        public static ClassSessionErrorCode ApiErrorCode2ClassSessionErrorCode(int code, ClassSessionErrorCode defaultCode)
        {
            // Only 5001 to 5006 are mapped for sessions, so codes the call mapper knows, such as
            // 1101 or 3001, fall to defaultCode here.
            switch (code)
            {
                case 5001:
                    return ClassSessionErrorCode.TIMETABLE_NOT_EXIST;
                case 5002:
                    return ClassSessionErrorCode.CLASSROOM_CLOSED;
                case 5003:
                    return ClassSessionErrorCode.BEYOND_CLASSROOM_ENTRANCE_RANGE;
                case 5004:
                    return ClassSessionErrorCode.STUDENT_DISABLED;
                case 5005:
                    return ClassSessionErrorCode.TEACHER_DISABLED;
                case 5006:
                    return ClassSessionErrorCode.NO_BOUND_RELATIONSHIP;
                default:
                    return defaultCode;
            }
        }
    }
}
