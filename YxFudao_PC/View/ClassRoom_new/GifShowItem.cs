using System.Drawing;

namespace YxFudao_PC.View.ClassRoom_new
{
    /// <summary>
    /// 夸奖/感谢工具栏中的一项（GifItemToolBar 用）。
    /// The new-classroom counterpart of ClassRoom_old.GifShowItem; its sender role is the
    /// WhiteBoardDll (new board) RewardSendRole that GifItemToolBar fills in.
    /// </summary>
    public class GifShowItem
    {
        public Image gifimage;
        public string discription;
        public WhiteBoardDll.RewardSendRole sendFrom;
        public int type;
    }
}
