/*
 * Lists the prompts shown to the teacher during class. Each member carries its Chinese message
 * text in a Description attribute. Numbering starts at 1, so zero is not a named member.
 */
using System.ComponentModel;

namespace sellaVio.Class.TeacherFlat
{
    public enum TeacherToastText
    {
        // 老师进入课堂，请等待学生进入课堂
        [Description("等待学生进入课堂，请勿退出")]
        TextWaitStudentEnterClassroom = 1,
        // 学生退出课堂
        [Description("学生退出课堂，请保持在课堂无需退出！")]
        TextStudentExitClassroom = 2,
        // 学生先进入课堂，老师最后进入课堂
        [Description("学生已在课堂等待，请开始上课")]
        TextStudnetAlreadyInClassroom = 3,
        // 老师上课时间已到 学生账户余额少于10分钟
        [Description("下课时间已到，学生账户课时已用完，请及时下课")]
        TextTimeToClassOver = 4,
        // 老师上课时间已到 学生账户余额多于10分钟
        [Description("下课时间已到，请及时下课")]
        TextTimeToClassOver2 = 5,
        // 学生进入课堂，请开始上课！
        [Description("学生进入课堂，请开始上课！")]
        TextStudentEnteredClassroom = 6,
        // 学生进入课堂，请继续上课！
        [Description("学生进入课堂，请继续上课！")]
        TextStudentEnterClassroom = 7,
        /// <summary>
        /// Reminds the teacher that fifteen minutes of question answering have passed and that the
        /// class should be ended.
        /// </summary>
        [Description("已答疑15分钟，记得下课哦")]
        TextQA15miniutes = 8,
    }
}
