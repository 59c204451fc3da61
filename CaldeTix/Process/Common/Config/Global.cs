using System;
using TalveLix.Models;
using UserType = FenvaTix.Core.CoreApi.AppUserType;
using FenvaTix.Core.CoreApi;
using YxFudao_PC.UtilityHelper;

namespace CaldeTix.Process.Common.Config
{
    /// <summary>
    /// Stand-in for the kit's classroom settings accessor that its classroom code reads
    /// (WhiteBoardManager, TeacherScoreIndexHelper, DrawBoardToolForm, the guides). The login and
    /// lesson state come from the program's library copy TalveLix.Common.Global, the folders from
    /// SysSettingBll, and the room from the JoinRoomResult the classroom hands over with
    /// SetRoomInfo when it receives the server info.
    /// </summary>
    public static class Global
    {
        private static JoinRoomResult roomInfo = null;

        /// <summary>
        /// 设置当前课堂的房间信息
        /// </summary>
        public static void SetRoomInfo(JoinRoomResult info)
        {
            roomInfo = info;
        }

        /// <summary>
        /// 当前课堂的房间信息；课堂设置之前为 null
        /// </summary>
        public static JoinRoomResult GetRoomInfo()
        {
            return roomInfo;
        }

        public static UserType GetUsertype()
        {
            return TalveLix.Common.Global.utype;
        }

        public static string GetUserId()
        {
            return TalveLix.Common.Global.g_userId;
        }

        /// <summary>
        /// 对方（上课另一方）的显示名
        /// </summary>
        public static string GetOtherNickname()
        {
            return TalveLix.Common.Global.g_peerName;
        }

        public static LessonType GetClassType()
        {
            return roomInfo.lessonInfo.lessonType;
        }

        public static DateTime GetClassStartTime()
        {
            return TalveLix.Common.Global.g_startNormalTime;
        }

        public static DateTime GetClassEndTime()
        {
            return TalveLix.Common.Global.g_endNormalTime;
        }

        public static string GetDataRootPath()
        {
            return SysSettingBll.g_PelrozoDataRootPath;
        }

        public static string GetDrawBoardImageRootPath()
        {
            return SysSettingBll.g_PelrozoBoardImgPath;
        }

        public static string GetRunningRootPath()
        {
            return SysSettingBll.g_PelrozoRunningRootPath;
        }
    }
}
