/*
 * Toast shadow shape: fully rounded is 0, half rounded is 1.
 */
using System.ComponentModel;

namespace YxFudao_PC.View.ClassRoom_new
{
    //提示框阴影模式
    public enum ToastShadowMode
    {
        [Description("全圆角模式")]
        AllRoundMode = 0,
        [Description("半边圆角模式")]
        HalfRoundMode
    }
}
