/*
 * Holds enums for classroom prompts and status codes: prompt texts for the teacher, reasons
 * attached to a user status change, and numeric errors for a classroom token request. The prompt
 * and status members carry their display text in a Description attribute, while the error codes
 * are bare integers.
 */
using System.ComponentModel;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// Numbered explicitly from 1 to 12, so 0 is not a named value. The two AfterMinutes texts
    /// start with a space, so text joined in front of them, such as a number like 5, stays
    /// separated.
    /// </summary>
    public enum TeacherToastText
    {
        [Description("等待学生进入课堂，请勿退出")]
        TextWaitStudentEnterClassroom = 1,
        [Description("学生退出课堂，请保持在课堂无需退出！")]
        TextStudentExitClassroom = 2,
        [Description("学生已在课堂等待，请开始上课")]
        TextStudnetAlreadyInClassroom = 3,
        [Description("已到下课时间，学生账户已无课时，请及时下课")]
        TextTimeToClassOver = 4,
        [Description(" 分钟后即将到下课时间，学生账户已无课时，请及时下课")]
        TextTimeToClassOverAfterMinutes = 5,
        [Description("已到下课时间，请及时下课")]
        TextTimeToClassOver2 = 6,
        [Description(" 分钟后即将到下课时间，请及时下课")]
        TextTimeToClassOver2AfterMinutes = 7,
        [Description("学生进入课堂，请开始上课！")]
        TextStudentEnteredClassroom = 8,
        [Description("学生进入课堂，请继续上课！")]
        TextStudentEnterClassroom = 9,
        [Description("已答疑15分钟，记得下课哦")]
        TextQA15miniutes = 10,
        [Description("课堂已结束，学生已经退出课堂！")]
        TextClassOver = 11,
        [Description("学生退出课堂")]
        TextStudentExitQAClassroom = 12
    }

    /// <summary>
    /// Member names spell out their values, from TextZero = 0 to TextTen = 10, so a status integer
    /// casts straight to its member.
    /// </summary>
    public enum UserStatusText
    {
        [Description("加入房间")]
        TextZero = 0,
        [Description("音频错误离开房间")]
        TextOne = 1,
        [Description("客户端指令错误")]
        TextTwo = 2,
        [Description("主动离开课堂")]
        TextThree = 3,
        [Description("断线")]
        TextFour = 4,
        [Description("未知")]
        TextFive = 5,
        [Description("【对方】在打电话")]
        TextSix = 6,
        [Description("【对方】退到后台")]
        TextSeven = 7,
        [Description("【对方】回到上课界面")]
        TextEight = 8,
        [Description("【对方】软件奔溃")]
        TextNine = 9,
        [Description("未定义")]
        TextTen = 10
    }

    /// <summary>
    /// Values fall into two groups: 4902 and 4002 for the teacher and student token requests, and
    /// 5001 to 5006 for shared timetable and classroom checks. Any other integer casts to an
    /// unnamed value.
    /// </summary>
    public enum TokenErrCode
    {
        //学生token错误码
        GET_TEACHER_CLASSROOM_TOKEN_ERR = 4902,
        GET_STUDENT_CLASSROOM_TOKEN_ERR = 4002,

        //common
        TIMETABLE_NOT_EXIST = 5001,                   /**< 课表不存在 */
        CLASSROOM_CLOSED = 5002,                      /**< 课堂未开放 */
        BEYOND_CLASSROOM_ENTRANCE_RANGE = 5003,       /**< 不在课堂入口时间段范围内 */
        STUDENT_DISABLED = 5004,                      /**< 对应课表该学生不可用 */
        TEACHER_DISABLED = 5005,                       /**< 对应课表教师不可用 */
        NO_BOUND_RELATIONSHIP = 5006                  /* 必修课未绑定学生教师 */
    }
}
