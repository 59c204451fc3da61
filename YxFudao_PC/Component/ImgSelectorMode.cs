/*
 * A two-value mode switch for an image selector: Cut is 0 and Show is 1, because neither has an
 * explicit value.
 */
using System.ComponentModel;
using System.Windows.Forms;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
namespace YxFudao_PC.Component
{
    public enum ImgSelectorMode
    {
        /// <summary>
        /// 挖洞功能
        /// </summary>
        Cut,
        /// <summary>
        /// 选取正确答案
        /// </summary>
        Show,
    }
}
