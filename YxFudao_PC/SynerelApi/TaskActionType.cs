// Stands in for the missing TaskActionType of SynerelApi (written from its callers: the
// classroom board reports a teacher's praise and a student's thanks with
// FudaoBeApi.PostQUAVIRIXTaskOperation(TaskActionType.X), whose parameter is the operation code;
// the codes are those the same report uses elsewhere: 2001 praise, 2002 thanks).
namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// Operation codes of the credit tasks (the "operation" of GetTodayCreditInfo).
    /// </summary>
    public static class TaskActionType
    {
        /// <summary>老师在课堂上表扬学生</summary>
        public const int 课程表扬 = 2001;

        /// <summary>学生在课堂上感谢老师</summary>
        public const int 课程感谢 = 2002;

        /// <summary>看回放 (the older playback page reports it as REVIEW_PLAYBACK with 2007)</summary>
        public const int REVIEW_PLAYBACK = 2007;
    }
}
