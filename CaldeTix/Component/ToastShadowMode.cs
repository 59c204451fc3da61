/*
 * Chooses between fully rounded and half rounded toast corners, each with a Chinese Description.
 */
using System.ComponentModel;

namespace CaldeTix.Component
{
    public enum ToastShadowMode
    {
        [Description("全圆角模式")]
        AllRoundMode,
        [Description("半边圆角模式")]
        HalfRoundMode,
    }
}
