using System.Drawing;

namespace YxFudao_PC.ComponentV2.Common
{
    /// <summary>
    /// 二级菜单数据
    /// </summary>
    public class SecondaryMuneItemData
    {
        /// <summary>
        /// 图片
        /// </summary>
        public Image setImage { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string ItemText { get; set; }
    }
}
