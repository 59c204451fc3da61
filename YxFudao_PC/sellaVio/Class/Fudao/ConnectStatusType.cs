/*
 * Stages of setting up a tutoring connection, numbered 0 to 10 without gaps, each with a
 * Description giving its label. The stages cover the version check and its result, user settings,
 * login, the teacher request and reply, the session id, audio start and drawing board setup.
 */
namespace sellaVio.Class.Fudao
{
    public enum ConnectStatusType
    {
        [System.ComponentModel.Description("初始化")]
        None = 0,
        [System.ComponentModel.Description("检查版本信息")]
        CheckVersion = 1,
        [System.ComponentModel.Description("校验版本信息返回值")]
        VerRes = 2,
        [System.ComponentModel.Description("设置用户参数")]
        UserSetting = 3,
        [System.ComponentModel.Description("登录状态确认")]
        LoginRes = 4,
        [System.ComponentModel.Description("连线老师")]
        SetTeacher = 5,
        [System.ComponentModel.Description("等待老师回应")]
        SetStuQue = 6,
        [System.ComponentModel.Description("获取老师回应结果")]
        SetStudentAck = 7,
        [System.ComponentModel.Description("获取Sessionid")]
        Sessionid = 8,
        [System.ComponentModel.Description("启动音频")]
        Audio_statis_And_LocalScreen = 9,
        [System.ComponentModel.Description("设置画板")]
        SetDestop = 10,
    }
}
