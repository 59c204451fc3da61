/*
 * Device model codes 0 to 8, set explicitly so that reordering the members keeps each number.
 */
namespace YxFudao_PC.UtilityHelper
{
    /// <summary>
    /// 机器人类型 用于识别java规范
    /// </summary>
    public enum canvasType
    {
        GATEWAY = 0,
        NODE = 1,
        DONGLE = 2,
        P1 = 3,
        T7E_TS = 4,
        J7E = 5,
        J7B_HF = 6,
        J7B = 7,
        J7M = 8
    }
}
