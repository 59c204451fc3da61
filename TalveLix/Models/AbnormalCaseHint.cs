/*
 * Lists the hint titles for abnormal-case prompts. Each member has an explicit value from 1 to 8
 * and a Description attribute holding its Chinese title. Most doc comments pair a title with a
 * colour.
 */
namespace TalveLix.Models
{
    /// <summary>
    /// 异常提示
    /// </summary>
    public enum AbnormalCaseHint
    {
        /// <summary>
        /// 灰色：连接异常
        /// </summary>
        [System.ComponentModel.Description("连接异常")]
        HintConnectionException = 1,

        /// <summary>
        /// 蓝色：连接断开
        /// </summary>
        [System.ComponentModel.Description("连接断开")]
        HintConnectionBroken = 2,

        /// <summary>
        /// 红色：异常登录
        /// </summary>
        [System.ComponentModel.Description("异常登录")]
        HintAbnormalLogin = 3,

        /// <summary>
        /// 蓝色：提示
        /// </summary>
        [System.ComponentModel.Description("提示")]
        HintPrompt = 4,

        /// <summary>
        /// This member and the next have no doc comment, so no colour is recorded for them.
        /// </summary>
        [System.ComponentModel.Description("老师正在辅导")]
        HintTeacherTutoring = 5,

        [System.ComponentModel.Description("老师拒绝辅导")]
        HintTeacherRefuse = 6,

        /// <summary>
        /// 灰色：答疑豆不足
        /// </summary>
        [System.ComponentModel.Description("答疑豆不足")]
        HintNotEnoughDoudou = 7,

        /// <summary>
        /// Value 8 is the last; the values run from 1 to 8 with no gaps.
        /// </summary>
        [System.ComponentModel.Description("课堂关闭")]
        HintClassClosed = 8,
    }
}
