using System.Drawing;
using CaldeTix.Component.Resource;

namespace CaldeTix.Component.Guide
{
    /// <summary>
    /// Stand-in for the kit's bubble layer of the next-page guide (GuideBackground2) over the
    /// courseware bar ucNextPage2: the whole bar, then its lower right part (sends the next page),
    /// then its upper right part (switches between the previewed coursewares), the areas
    /// GuideBackground2 highlights.
    /// </summary>
    public class GuideBackControl2 : GuideBackControl
    {
        private Rectangle toolRec;

        public void infoGuideContreol(Rectangle toolrec)
        {
            toolRec = toolrec;
            SetBuble(0);
        }

        public new void SetBuble(int stage)
        {
            Rectangle right = new Rectangle(toolRec.X + (int)(toolRec.Width * ucNextPage2.ScaleLeft), toolRec.Y, (int)(toolRec.Width * ucNextPage2.ScaleRight), toolRec.Height / 2);
            switch (stage)
            {
                case 0:
                    showBubleBelow(toolRec, "这里是正在使用的课件，点击左侧可以打开课件");
                    break;
                case 1:
                    showBubleBelow(new Rectangle(right.X, toolRec.Y + toolRec.Height / 2, right.Width, right.Height), "点击这里发送下一页");
                    break;
                case 2:
                    showBubleBelow(right, "点击这里切换已预览过的课件");
                    break;
                default:
                    buble.Visible = false;
                    break;
            }
        }
    }
}
