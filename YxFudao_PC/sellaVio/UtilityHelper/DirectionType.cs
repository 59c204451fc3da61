using System.Windows.Forms;

namespace sellaVio.UtilityHelper
{
    /// <summary>
    /// 枚举方向
    /// </summary>
    public enum DirectionType
    {
        /// <summary>
        /// 超出窗体
        /// </summary>
        Out = -1,
        /// <summary>
        /// 上
        /// </summary>
        N,
        /// <summary>
        /// 右上
        /// </summary>
        NE,
        /// <summary>
        /// 右
        /// </summary>
        E,
        /// <summary>
        /// 右下
        /// </summary>
        ES,
        /// <summary>
        /// 下
        /// </summary>
        S,
        /// <summary>
        /// 左下
        /// </summary>
        SW,
        /// <summary>
        /// 左
        /// </summary>
        W,
        /// <summary>
        /// 左上
        /// </summary>
        WN
    }
}
