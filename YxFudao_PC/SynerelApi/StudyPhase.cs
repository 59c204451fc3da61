using System.ComponentModel;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// 阶段枚举
    /// </summary>
    public enum StudyPhase
    {
        /// <summary>
        /// 暂无年级信息
        /// </summary>
        [Description("暂无年级信息")]
        UNKNOWN = 0,

        /// <summary>
        /// 初一
        /// </summary>
        [Description("初一")]
        CHUYI = 1,

        /// <summary>
        /// 初二
        /// </summary>
        [Description("初二")]
        CHUER = 2,

        /// <summary>
        /// 初三
        /// </summary>
        [Description("初三")]
        CHUSAN = 3,

        /// <summary>
        /// 初四
        /// </summary>
        [Description("初四")]
        CHUSI = 4,

        /// <summary>
        /// 高一
        /// </summary>
        [Description("高一")]
        GAOYI = 5,

        /// <summary>
        /// 高二
        /// </summary>
        [Description("高二")]
        GAOER = 6,

        /// <summary>
        /// 高三
        /// </summary>
        [Description("高三")]
        GAOSAN = 7

    }
}
