using System.Drawing;
using System.Windows.Forms;

namespace CaldeTix.Component.Rotate
{
    /// <summary>
    /// 转屏画板接口
    /// </summary>
    public interface IRotateDrawBoard
    {
        /// <summary>
        /// 设置转屏控件
        /// </summary>
        /// <param name="ctrl"></param>
        void SetRotateControl(Control ctrl);
        /// <summary>
        /// 设置转屏控件在主窗体的位置
        /// </summary>
        /// <param name="location"></param>
        void SetRotateControlLocation(Point location);

        /// <summary>
        /// 设置转屏后的图片
        /// </summary>
        /// <param name="rotatedImage"></param>
        void SetRotatedImage(Image rotatedImage);

        /// <summary>
        /// 清除资源
        /// </summary>
        void ClearAll(bool isDispose);
    }
}
