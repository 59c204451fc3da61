using System.ComponentModel;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// 适用课时包类型
    /// </summary>
    public enum TeaAvailablePeriodsType
    {
        /// <summary>
        /// 绑定课时包
        /// </summary>
        [Description("bound绑定课时包")]
        BOUND = 0,

        /// <summary>
        /// 老师适用课时包
        /// </summary>
        [Description("teacher适用课时包")]
        TEACHER = 1,

        /// <summary>
        /// 标准课时包
        /// </summary>
        [Description("standard标准课时包")]
        STANDARD = 2
    }
}
