using System.ComponentModel;

namespace TalveLix.Models
{
    /// <summary>
    /// The Description text is what students see; TeacherStateTip holds the teacher-side text for
    /// the same numbers.
    /// </summary>
    public enum StudentStateTip
    {
        /// <summary>
        /// 无信号等待老师
        /// </summary> 
        [Description("等待老师进入课堂，请勿退出")]
        WaiteTeacherEnterClassroom = 0,
        /// <summary>
        ///  学生停留在课堂中等待老师进入
        /// </summary> 
        [Description("老师退出课堂，请保持在课堂无需退出！")]
        TeacherExitClassRoom = 1,
        /// <summary>
        /// 老师已经在课堂上等待学生进来
        /// </summary>
        [Description("老师已在课堂等待，请开始上课")]
        TeacherAlreadyInClassRoom = 2,

        /// <summary>
        /// 因为老师已经先来，你姗姗来迟，等下会尽快让你上课的
        /// </summary>
        [Description("老师进入课堂，请开始上课！")]
        TeacherEnterFirst = 3,
        /// <summary>
        /// 因为老师已经先来，所以学生直接上课
        /// </summary>
        [Description("老师进入课堂，请继续上课！")]
        TeacherEnter = 4,
        /// <summary>
        /// 在答疑课堂中的老师退出状态
        /// </summary>
        [Description("老师退出课堂")]
        TeacherExitQAClassroom = 5,
        /// <summary>
        /// 教学课堂的下课状态
        /// </summary> 
        [Description("课程结束，老师已经退出课堂！")]
        ClassOver = 6
    }
}
