/*
 * Converts low-level codes into the client's error and warning enums. WarningCodeConverter splits
 * RTC warnings into video and general ones. ErrorCodeConverter builds a numeric reason when none
 * was supplied, and maps login and server API codes to call-start or session errors, falling back
 * to a default given by the caller. LoadImageFailStatus and FudaoConfig are plain holders for an
 * image load failure and for client settings.
 */
using DorvoTia.Core.CoreApi;

namespace DorvoTia.Core
{
    public class WarningCodeConverter
    {
        public static ClassSessionWarningCode RTCWarningCode2ClassSessionWarningCode(int code)
        {
            // The five listed codes are reported as video errors; every other RTC warning code,
            // unknown ones included, becomes a general error.
            switch (code)
            {
                case 8:
                case 16:
                case 1501:
                case 1003:
                case 1004:
                    return ClassSessionWarningCode.RTC_VIDEO_ERROR;
                default:
                    return ClassSessionWarningCode.RTC_NORMAL_ERROR;
            }
        }
    }

    public class ErrorCodeConverter
    {
        public static int GetLoginNetErrorReason(LoginErrorCode errorCode, int reason)
        {
            // -1 means no reason was given, and the reason then becomes the enum value plus 9999,
            // e.g. an error code of value 3 gives 10002; any other reason is returned unchanged.
            if (reason == -1)
            {
                reason = (int)errorCode + 9999;
            }
            return reason;
        }
        public static int GetClassCallNetErrorReason(ClassCallStartErrorCode errorCode, int reason)
        {
            // Same rule as GetLoginNetErrorReason, applied to call-start errors.
            if (reason == -1)
            {
                reason = (int)errorCode + 9999;
            }
            return reason;
        }

        public static int GetClassSessionNetErrorReason(ClassSessionErrorCode errorCode, int reason)
        {
            // Same rule again, applied to session errors.
            if (reason == -1)
            {
                reason = (int)errorCode + 9999;
            }
            return reason;
        }

        public static ClassCallStartErrorCode LoginErrorCode2ClassCallStartErrorCode(LoginErrorCode loginErrorCode)
        {
            {
                // Only RTM_TOKEN_ERROR keeps its own meaning; RTM_LOGIN_ERROR and every other
                // login error become RTM_LOGIN_ERROR.
                switch (loginErrorCode)
                {
                    case LoginErrorCode.RTM_TOKEN_ERROR:
                    {
                        return ClassCallStartErrorCode.RTM_TOKEN_ERROR;
                    }
                    case LoginErrorCode.RTM_LOGIN_ERROR:
                    default:
                    {
                        return ClassCallStartErrorCode.RTM_LOGIN_ERROR;
                    }
                }
            }
        }

        public static ClassCallStartErrorCode ApiErrorCode2ClassCallStartErrorCode(int code, ClassCallStartErrorCode defaultCode)
        {
            {
                // Each listed server code maps to its named call-start error; any other code
                // returns defaultCode.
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
        }

        public static ClassSessionErrorCode ApiErrorCode2ClassSessionErrorCode(int code, ClassSessionErrorCode defaultCode)
        {
            // Covers only 5001 to 5006, so codes such as 1101 or 3001, which have call-start
            // errors, fall to defaultCode here.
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

    public class LoadImageFailStatus
    {
        public LoadImageFailReason StatusCode;
        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        public string StatusDescription = string.Empty;
    }

    public class FudaoConfig
    {
        public int device;
        public string hardwareID;
        public bool isCurrentTestEnv;
        public int udpClientServerTimeSpan;
        public string systemVersion = "win32";
        public string appVersion = "1.34.11.1";
        public string mode = "Thinkpad E560";
        public string extraInfo = "unknow";
        public string cacheDirPath = "";
        public string runtimeDir = "";
        /// <summary>
        /// Only the two paths are set here; the other strings keep their defaults, and device,
        /// hardwareID, isCurrentTestEnv and the time span stay zero, null or false until the caller
        /// assigns them.
        /// </summary>
        public FudaoConfig(string cacheDirPath, string runtimeDir)
        {
            this.cacheDirPath = cacheDirPath;
            this.runtimeDir = runtimeDir;
        }
    }
}
