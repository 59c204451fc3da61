using System.ComponentModel;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// 科目枚举
    /// </summary>
    public enum Subject
    {
        /// <summary>
        /// 未知科目
        /// </summary>
        [Description("未知科目")]
        UNKNOWN = 0,

        /// <summary>
        /// 语文
        /// </summary>
        [Description("语文")]
        CHINESE = 1,

        /// <summary>
        /// 数学
        /// </summary>
        [Description("数学")]
        MATHEMATICS = 2,

        /// <summary>
        /// 英语
        /// </summary>
        [Description("英语")]
        ENGLISH = 3,

        /// <summary>
        /// 物理
        /// </summary>
        [Description("物理")]
        PHYSICS = 4,

        /// <summary>
        /// 化学
        /// </summary>
        [Description("化学")]
        CHEMISTRY = 5,

        /// <summary>
        /// 生物
        /// </summary>
        [Description("生物")]
        BIOLOGY = 6,

        /// <summary>
        /// 政治
        /// </summary>
        [Description("政治")]
        POLITICS = 7,

        /// <summary>
        /// 历史
        /// </summary>
        [Description("历史")]
        HISTORY = 8,

        /// <summary>
        /// 地理
        /// </summary>
        [Description("地理")]
        GEOGRAPHY = 9,

        /// <summary>
        /// 奥数
        /// </summary>
        [Description("奥数")]
        MATHEMATICAL_OLYMPIAD = 10,

        /// <summary>
        /// 科学
        /// </summary>
        [Description("科学")]
        SCIENCE = 11,

        /// <summary>
        /// 软件测试
        /// </summary>
        [Description("软测")]
        RUANCHE = 12,

        /// <summary>
        /// 全部
        /// </summary>
        [Description("全部")]
        ALL = 100
    }
}
