namespace TalveLix.Models
{
    /// <summary>
    /// No member has the value 0, so default(AbnormalCaseButton) matches no named button.
    /// </summary>
    public enum AbnormalCaseButton
    {

        /// <summary>
        /// 按钮：重新登录
        /// </summary>
        [System.ComponentModel.Description("重新登录")]
        ButtonLogBackIn = 1,

        /// <summary>
        /// 按钮：知道了
        /// </summary>
        [System.ComponentModel.Description("知道了")]
        ButtonKnow = 2,
        /// <summary>
        /// 按钮：退出课堂
        /// </summary>
        [System.ComponentModel.Description("退出课堂")]
        ButtonExitClassRoom = 3,
        /// <summary>
        /// 按钮：稍后退出
        /// </summary>
        [System.ComponentModel.Description("稍后退出")]
        ButtonOutLater = 4,
        /// <summary>
        /// 按钮：稍后重连
        /// </summary>
        [System.ComponentModel.Description("稍后重连")]
        ButtonLaterReconnection = 5,

    }
}
