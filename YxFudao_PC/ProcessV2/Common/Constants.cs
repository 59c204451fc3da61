// Stands in for the missing ProcessV2.Common.Constants (written from its callers: MainForm and
// the tabs use these names as UIMessageDisptcher event names and as tab keys).
namespace YxFudao_PC.ProcessV2.Common
{
    /// <summary>
    /// Names of the main window's tabs and of the UI messages between them. A tab name is also
    /// what an AllRefresh message carries to say which tab is refreshed.
    /// </summary>
    public static class Constants
    {
        // 消息
        /// <summary>Open the chat with a user (data: the user name).</summary>
        public const string NotifySelectIm = "NotifySelectIm";
        /// <summary>Enter a classroom (data: object[] { classVersion, class info }).</summary>
        public const string NotifyEnterRoom = "NotifyEnterRoom";
        /// <summary>A class was booked; the timetable refreshes.</summary>
        public const string StudentOrderClassSucc = "StudentOrderClassSucc";
        /// <summary>Refresh a tab (data: the tab name).</summary>
        public const string AllRefresh = "AllRefresh";
        public const string DrawBoard = "DrawBoard";

        // 老师端页签
        public const string TeacherClassTable = "TeacherClassTable";
        public const string TeacherIm = "TeacherIm";
        public const string TeacherResource = "TeacherResource";

        // 学生端页签
        public const string StudentClassTable = "StudentClassTable";
        public const string StudentOrderClass = "StudentOrderClass";
        public const string StudentIm = "StudentIm";
        public const string StudentPlayback = "StudentPlayback";
        public const string StudentAccount = "StudentAccount";
        public const string StudentOnlineOrder = "StudentOnlineOrder";
    }
}
