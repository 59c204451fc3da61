/*
 * Lists resource kinds as fixed integer codes from zero to three.
 */
namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// 资源类型枚举
    /// </summary>
    public enum ResourceType
    {
        /// <summary>
        /// Zero, so an unset ResourceType value equals NONE.
        /// </summary>
        NONE = 0,
        DOCUMENT = 1,
        PICTURE = 2,
        ONLINEJIANGYI = 3
    }
}
