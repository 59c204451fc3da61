using FenvaTix.Core.CoreApi;

namespace sellaVio.SysSelect
{
    /// <summary>
    /// Implementations hold two separate values: the system choice for the whole lesson (true means
    /// new) and the current class status, which may be NoneInClass.
    /// </summary>
    public interface ClassSysInfo
    {
        // ----------get方法------------ 
        // 获取整个课程过程中上课所用的系统(true为使用新系统)
        bool GetSysSelect();
        // ----------set方法------------ 
        // 设置整个课程过程中上课所用的系统
        void SetSysSelect(bool newSys);
        // ----------get方法------------
        // 获取当前课程的状态
        ClassStatueEnum GetClassStatue();
        // ----------set方法------------
        // 设置当前课程状态
        void SetClassStatue(ClassStatueEnum statue);
        /// <summary>
        /// 获取采用哪套系统的信息回调接收
        /// </summary>
        /// <param name="lessonType"></param>
        /// <param name="lessonToken"></param>
        /// <param name="student"></param>
        /// <param name="teacher"></param>
        /// <returns></returns>
        SysSelectRes UpdateClassSysInfo(int lessonType, string lessonToken, string student, string teacher);
    }
}
