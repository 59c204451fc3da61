using System.ComponentModel;

namespace TalveLix.Models
{
    /// <summary>
    /// StatusUndefined has no Description, so code reading the Description gets nothing for it.
    /// </summary>
    public enum OtherStateChangeTip
    {
        /// <summary>
        /// 对方当前状态未设置
        /// </summary>
        StatusUndefined = 0,
        /// <summary>
        /// 对方回到上课界面
        /// </summary>
        [Description("【对方】回到上课界面")]
        Foreground = 1,
        /// <summary>
        /// 对方退到后台
        /// </summary>
        [Description("【对方】退到后台")]
        Background = 2,
        /// <summary>
        /// 对方正在接电话
        /// </summary>
        [Description("【对方】在打电话")]
        AnswerPhone = 3,
        /// <summary>
        /// 对方软件崩溃
        /// </summary>
        [Description("【对方】软件奔溃")]
        ProgramCrash = 4,
    }
}
