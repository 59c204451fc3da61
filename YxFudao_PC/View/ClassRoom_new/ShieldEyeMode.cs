/*
 * Background tint choices starting at White = 1, so default(ShieldEyeMode) is 0 and has no name.
 */
using System.ComponentModel;

namespace YxFudao_PC.View.ClassRoom_new
{
    /// <summary>
    /// 墨眼模式
    ///  白色
    ///  米黄
    ///  豆沙绿
    /// <summary>
    public enum ShieldEyeMode
    {
        [Description("白色")]
        White=1,
        [Description("米黄色")]
        Beige,
        [Description("豆沙绿")]
        BeanGeen
    }  
}
