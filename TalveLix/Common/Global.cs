// Stands in for the missing TalveLix.Common.Global (written from its callers): the library's copy
// of the login, classroom and session state. YxFudao_PC.Global writes every value here from its
// setters, and library code (003/004) reads it from here.
using System;
using System.Windows.Forms;
using TalveLix.Models;
using UserType = FenvaTix.Core.CoreApi.AppUserType;

namespace TalveLix.Common
{
    public static class Global
    {
        public static bool Allisend = false;
        public static bool IsLocalTest = false;
        public static bool BeforeClassDetecteorED = false;

        /// <summary>
        /// 上课窗口 (old and new drawing board)
        /// </summary>
        public static UserControl g_OldDrawBoard = null;
        public static UserControl g_NewDrawBoard = null;

        /// <summary>
        /// 已登录标识
        /// </summary>
        public static bool g_IsLogin = false;
        public static bool g_IsMathLatexConfigLoadSuccess = false;

        /// <summary>
        /// 当前网关的登录会话的sid
        /// </summary>
        public static string g_loginRespondSid;

        /// <summary>
        /// 登录类型 老师,学生,家长
        /// </summary>
        public static UserType utype;

        /// <summary>
        /// 使用新版课堂界面
        /// </summary>
        public static bool IsNewVersionUi = false;

        public static string TimeTableID;
        public static string g_loginName = null;
        public static string g_loginPwd = null;
        public static string g_userName = null;
        public static bool b_autoLogin = false;
        public static bool b_remPwd = false;
        public static bool b_NeedShowGuide = false;
        public static string g_familyname = null;
        public static string g_userId = string.Empty;
        public static string g_subject = "1";
        public static string g_type = "1";
        public static string captchaId = null;
        public static int reCaptcha = 0;
        public static int g_publishType = 1;
        public static int g_updateType = 1;

        public static volatile bool g_isInClassRooom = false;
        public static volatile bool g_isGateAuthSuccess = false;
        public static volatile bool g_isImAuthSuccess = false;

        /// <summary>
        /// 从进入教室地址中获取的教室相关命令
        /// </summary>
        public static string g_sessionId = "";
        public static string g_quavirixId = "";
        /// <summary>
        /// 登录后服务端下发的token
        /// </summary>
        public static string g_token = "";

        public static long g_startTime;
        public static DateTime g_startNormalTime;
        public static DateTime g_endNormalTime;

        public static string g_peerUserName;
        public static string g_peerName;
        public static string g_peerId;
        public static string g_frontCoverLessonName;
        public static string g_frontCoverTeacherName;
        public static string g_lessonKey;
        public static string g_lessonToken;

        /// <summary>
        /// 课件页发送到白板时的缩放百分比
        /// </summary>
        public static int g_kejianScale = 100;

        /// <summary>
        /// YxFudao_PC.Global.SetDeviceInfo copies its fields into this object, so it must exist
        /// from the start.
        /// </summary>
        public static Im.DeviceInfo g_deviceinfo = new Im.DeviceInfo();
    }
}
