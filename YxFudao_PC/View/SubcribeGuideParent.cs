// Stands in for the missing SubcribeGuideParent of the old booking screen SubscribeFrm (written from
// its callers there and the screen it guides): the first-time guide. A dimmed layer covers the main
// window (its size and place are given); on it guideFrm shows how the screen is used, and its button
// raises closeGuideFrmCallback, whose handler closes both.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.View
{
    /// <summary>
    /// 约课新手引导
    /// </summary>
    public class SubcribeGuideParent : Form
    {
        public delegate void CloseGuideFrmHandler();
        /// <summary>
        /// 引导结束
        /// </summary>
        public event CloseGuideFrmHandler closeGuideFrmCallback;

        /// <summary>
        /// 引导内容窗口
        /// </summary>
        public Form guideFrm;

        public SubcribeGuideParent(Size size, Point location)
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.BackColor = Color.Black;
            this.Opacity = 0.5;
            this.Size = size;
            this.Location = location;

            guideFrm = new Form();
            guideFrm.FormBorderStyle = FormBorderStyle.None;
            guideFrm.StartPosition = FormStartPosition.Manual;
            guideFrm.ShowInTaskbar = false;
            guideFrm.BackColor = Color.White;
            guideFrm.Size = new Size(420, 230);
            guideFrm.Location = new Point(location.X + (size.Width - guideFrm.Width) / 2, location.Y + (size.Height - guideFrm.Height) / 2);

            Label lbl_guide = new Label();
            lbl_guide.Font = new Font("微软雅黑", 10.5F);
            lbl_guide.ForeColor = Color.FromArgb(78, 63, 60);
            lbl_guide.Location = new Point(24, 20);
            lbl_guide.Size = new Size(372, 140);
            lbl_guide.Text = "在线约课\r\n1. 在左上方选择老师和课时长\r\n2. 在日期栏选择上课日期，可选整点或半点上课\r\n3. 点击可约的时间块，选中的时间列在“已选”中\r\n4. 点击“提交”完成约课";

            Button btn_know = new Button();
            btn_know.Font = new Font("微软雅黑", 10.5F);
            btn_know.Location = new Point(150, 176);
            btn_know.Size = new Size(120, 34);
            btn_know.Text = "我知道了";
            btn_know.Click += (s, e) =>
            {
                if (closeGuideFrmCallback != null) closeGuideFrmCallback();
            };

            guideFrm.Controls.Add(lbl_guide);
            guideFrm.Controls.Add(btn_know);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            guideFrm.Show(this);
        }
    }
}
