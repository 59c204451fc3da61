// Stands in for the missing SecondaryMune, the pop-up secondary menu of the left menus
// (TeacherLeftMune/StudentLeftMune: "更多", "帮助" and the teacher's online-state menu), written from
// its callers: a borderless form hosting the menu list control ucSecondaryMune. The clicked item's
// text is handed on as sender, as ucSecondaryMune does.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.ComponentV2.Common
{
    /// <summary>
    /// 二级菜单弹窗
    /// </summary>
    public class SecondaryMune : Form
    {
        /// <summary>
        /// 文字菜单（更多、帮助）的点击事件，sender为菜单项文字
        /// </summary>
        public event MouseEventHandler MoreButtonMouseClick;
        /// <summary>
        /// 在线状态菜单的点击事件，sender为菜单项文字
        /// </summary>
        public event MouseEventHandler TeaOnlineMouseClick;

        private ucSecondaryMune ucMune;
        private bool isOnlineMune = false;

        public SecondaryMune()
        {
            InitializeComponent();
            ucMune.SecondaryMuneMouseClick += UcMune_SecondaryMuneMouseClick;
        }

        /// <summary>
        /// 文字菜单：菜单项文字居中
        /// </summary>
        public void InitLayoutItem(List<SecondaryMuneItemData> data)
        {
            isOnlineMune = false;
            ucMune.TextAlignMiddleCenter = true;
            setItems(data);
        }

        /// <summary>
        /// 在线状态菜单：左侧状态图标，文字在图标右边
        /// </summary>
        public void InitOnlineMune(List<SecondaryMuneItemData> data)
        {
            isOnlineMune = true;
            ucMune.TextAlignMiddleCenter = false;
            ucMune.ImageRectangle = new Rectangle(12, 16, 16, 16);
            ucMune.SecondaryMuneTextLocation = new Point(36, 13);
            setItems(data);
        }

        private void setItems(List<SecondaryMuneItemData> data)
        {
            ucMune.AddSecondaryMuneItems.Clear();
            ucMune.AddSecondaryMuneItems.AddRange(data);
            // Reading the list again lays out the item rectangles for the new items.
            int count = ucMune.AddSecondaryMuneItems.Count;
            this.ClientSize = new Size(ucMune.SecondaryMuneItemSize.Width, ucMune.SecondaryMuneItemSize.Height * count);
        }

        private void UcMune_SecondaryMuneMouseClick(object sender, MouseEventArgs e)
        {
            // A chosen item closes the pop-up before the owner handles it.
            this.Hide();
            if (isOnlineMune)
            {
                TeaOnlineMouseClick?.Invoke(sender, e);
            }
            else
            {
                MoreButtonMouseClick?.Invoke(sender, e);
            }
        }

        private void InitializeComponent()
        {
            this.ucMune = new YxFudao_PC.ComponentV2.Common.ucSecondaryMune();
            this.SuspendLayout();
            // 
            // ucMune
            // 
            this.ucMune.BackColor = System.Drawing.Color.White;
            this.ucMune.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucMune.Location = new System.Drawing.Point(0, 0);
            this.ucMune.Name = "ucMune";
            this.ucMune.SecondaryMuneDisabledTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.ucMune.SecondaryMuneSelectedTextColor = System.Drawing.Color.Black;
            this.ucMune.SecondaryMuneTextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.ucMune.SecondaryMuneItemSize = new System.Drawing.Size(176, 47);
            this.ucMune.Size = new System.Drawing.Size(176, 235);
            this.ucMune.TabIndex = 0;
            // 
            // SecondaryMune
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(176, 235);
            this.Controls.Add(this.ucMune);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SecondaryMune";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
