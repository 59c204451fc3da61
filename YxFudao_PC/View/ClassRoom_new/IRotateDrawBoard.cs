using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.View.ClassRoom_new
{
    /// <summary>
    /// ClearAll uses one flag for both teardown and refresh, so callers pass true only when the
    /// board is being destroyed.
    /// </summary>
    public interface IRotateDrawBoard
    {
        /// <summary>
        /// 设置旋转控件
        /// </summary>
        void SetRotateControl(Control ctrl);
        /// <summary>
        /// 设置控件显示位置
        /// </summary>
        /// <param name="location"></param>
        void SetRotateControlLocation(Point location);
        /// <summary>
        /// 设置旋转后的图片
        /// </summary>
        /// <param name="rotatedImage"></param>
        void SetRotatedImage(Image rotatedImage);
        /// <summary>
        /// 表示的销毁还是更新页面
        /// </summary>
        /// <param name="isDispose"></param>
        void ClearAll(bool isDispose);
    }
}
