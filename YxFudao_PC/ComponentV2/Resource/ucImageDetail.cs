// Stands in for the missing ucImageDetail of ComponentV2.Resource (written from its caller: the
// resource tab ucResource shows it in place of the lists on "gotoImageDetail", through
// RefreshData(resInfo), where the row ucResourceItem2 has put the loaded picture in
// resInfo.AttachData; "gotoResList" brings the lists back).
using System;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Component;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.ComponentV2.Resource
{
    /// <summary>
    /// Picture detail of the resource tab: a return button with the picture's title over the
    /// picture, zoomed to fit. The return button asks the tab to show its lists again.
    /// </summary>
    public class ucImageDetail : UserControl
    {
        private ResItemData resInfo;
        private BaseButton2 btnReturn;
        private PictureBox picImage;

        public ucImageDetail()
        {
            InitializeComponent();
        }

        public void RefreshData(ResItemData resInfo)
        {
            if (this.InvokeRequired)
            {
                // Calls from other threads are moved onto the UI thread and wait there until the
                // picture is set.
                this.Invoke(new MethodInvoker(() => { RefreshData(resInfo); }));
                return;
            }
            this.resInfo = resInfo;
            string title = resInfo.title ?? string.Empty;
            // Titles longer than 10 characters are cut. A 14-character title shows its first 10
            // characters plus "...", and the tooltip keeps the full title.
            btnReturn.ButtonText = title.Length > 10 ? title.Substring(0, 10) + "..." : title;
            btnReturn.TooTtipString = title;
            // If AttachData holds anything other than an Image, this gives null and the picture
            // box stays empty.
            picImage.Image = resInfo.AttachData as Image;
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            // The picture and the record are dropped before the lists are brought back, so the
            // hidden view keeps neither.
            picImage.Image = null;
            resInfo = null;
            UIMessageDisptcher.Instance.PushMessage("gotoResList", null);
        }

        /// <summary>
        /// The picture is anchored on all four sides, so it grows with the control. Zoom keeps its
        /// aspect ratio within that area.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnReturn = new BaseButton2();
            this.picImage = new PictureBox();
            this.SuspendLayout();
            this.btnReturn.BackColor = Color.Transparent;
            this.btnReturn.BoderLine = 0;
            this.btnReturn.BoderLineColor = Color.Empty;
            this.btnReturn.ButtonText = "图片预览";
            this.btnReturn.Enable = true;
            this.btnReturn.FillBackColor = Color.Transparent;
            this.btnReturn.FillDisableColor = Color.Transparent;
            this.btnReturn.FillFocusColor = Color.Transparent;
            this.btnReturn.FillSelectColor = Color.Transparent;
            this.btnReturn.FontColor = Color.FromArgb(51, 51, 51);
            this.btnReturn.HoverFontColor = Color.FromArgb(51, 51, 51);
            this.btnReturn.ImageContentSize = new Rectangle(0, 5, 12, 16);
            this.btnReturn.IsSelectd = false;
            this.btnReturn.LoadingGif = null;
            this.btnReturn.Location = new Point(11, 18);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Radius = 0;
            this.btnReturn.SelectFontColor = Color.FromArgb(51, 51, 51);
            this.btnReturn.Size = new Size(232, 25);
            this.btnReturn.TabIndex = 0;
            this.btnReturn.TextContentSize = new Rectangle(11, 2, 0, 0);
            this.btnReturn.TextFont = new Font("微软雅黑", 12f, FontStyle.Bold);
            this.btnReturn.TextIcon = CaldeTix.Properties.Resources.classback;
            this.btnReturn.TooTtipString = "";
            this.btnReturn.Click += new EventHandler(this.btnReturn_Click);
            this.picImage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.picImage.BackColor = Color.White;
            this.picImage.Location = new Point(11, 61);
            this.picImage.Name = "picImage";
            this.picImage.Size = new Size(892, 518);
            this.picImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.picImage.TabIndex = 1;
            this.picImage.TabStop = false;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.btnReturn);
            this.Name = "ucImageDetail";
            this.Size = new Size(915, 588);
            this.ResumeLayout(false);
        }
    }
}
