using System.ComponentModel;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// 资源来源类型枚举
    /// </summary>
    public enum ResourceFromType
    {
        /// <summary>
        /// 个人上传
        /// </summary>
        [Description("个人上传")]
        SELFUPLOAD = 1,

        /// <summary>
        /// 线上课件
        /// </summary>
        [Description("线上课件")]
        COURSEWARES = 2
    }
}
