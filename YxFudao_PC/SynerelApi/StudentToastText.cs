using System.ComponentModel;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// 学生端Toast提示文案
    /// </summary>
    public enum StudentToastText
    {
        /// <summary>
        /// 课程开始
        /// </summary>
        [Description("等待老师进入课堂，请勿退出")]
        TextWaiteTeacherEnterClassroom = 1,

        /// <summary>
        /// 老师退出课堂
        /// </summary>
        [Description("老师退出课堂，请保持在课堂无需退出！")]
        TextTeacherExitClassRoom = 2,

        /// <summary>
        /// 老师已进入课堂
        /// </summary>
        [Description("老师已在课堂等待，请开始上课")]
        TextTeacherAlreadyEnterClassRoom = 3,

        /// <summary>
        /// 课程结束
        /// </summary>
        [Description("课程结束，老师已经退出课堂！")]
        TextClassOver = 4,

        /// <summary>
        /// 老师进入课堂
        /// </summary>
        [Description("老师进入课堂，请开始上课！")]
        TextTeacherEnteredClassroom = 5,

        /// <summary>
        /// 老师进入课堂
        /// </summary>
        [Description("老师进入课堂，请继续上课！")]
        TextTeacherEntered = 6,

        /// <summary>
        /// Same event wording as TextTeacherExitClassRoom (2), minus the request to stay. Members
        /// start at 1, so a default value of 0 matches no member and has no Description.
        /// </summary>
        [Description("老师退出课堂")]
        TextTeacherExitQAClassroom = 7
    }
}
