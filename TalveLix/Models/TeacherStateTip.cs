using System.ComponentModel;

namespace TalveLix.Models
{
    /// <summary>
    /// Uses the same numbers and states as StudentStateTip, but with text for the teacher side.
    /// </summary>
    public enum TeacherStateTip
    {
        /// <summary>
        /// 无信号等待学生
        /// </summary> 
        [Description("等待学生进入课堂，请勿退出")]
        WaitStudentEnterClassroom = 0,

        /// <summary>
        ///  学生停留在课堂中等待老师进入
        /// </summary> 
        [Description("学生退出课堂，请保持在课堂无需退出！")]
        StudentExitClassroom = 1,
        /// <summary>
        /// 老师已经在课堂上等待学生进来
        /// </summary>
        [Description("学生已在课堂等待，请开始上课")]
        StudnetAlreadyInClassroom = 2,     
        /// <summary>
        /// 因为老师已经先来，学生直接上课
        /// </summary>
        [Description("学生进入课堂，请开始上课！")]
        StudentEnterFirst = 3,
        /// <summary>
        /// 因为老师已经先来，所以学生直接上课
        /// </summary>
        [Description("学生进入课堂，请继续上课！")]
        StudentEnter = 4,
        /// <summary>
        /// 在答疑课堂中的学生退出状态
        /// </summary>
        [Description("学生退出课堂")]
        StudentExitQAClassroom = 5,
        /// <summary>
        /// 教学课堂的下课状态
        /// </summary> 
        [Description("课堂已结束，学生已经退出课堂！")]
        ClassOver = 6
    }
}
