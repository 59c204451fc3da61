/*
 * Eight compass directions numbered 0 to 7 from N, with Out as -1.
 */
namespace YxFudao_PC.UtilityHelper
{
    /// <summary>
    /// 整个黑板的绘制方向类型
    /// <summary>
    public enum DirectionType
    {
        Out=-1,
        N,
        NE,
        E,
        ES,
        S,
        SW,
        W,
        WN
    }
}
