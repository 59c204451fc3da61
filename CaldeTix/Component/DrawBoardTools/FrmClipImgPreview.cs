using System;
using System.Drawing;
using System.Windows.Forms;

namespace CaldeTix.Component.DrawBoardTools
{
    /// <summary>
    /// Stand-in for the kit's look at a screenshot before it goes to the whiteboard
    /// (DrawBoardToolForm, screenshot button): the cut-out image, "发送" closes with OK, "取消" with
    /// Cancel.
    /// </summary>
    public class FrmClipImgPreview : Form
    {
        private PictureBox picClip;
        private Button btnSend;
        private Button btnCancel;

        public FrmClipImgPreview(Image clipImg)
        {
            InitializeComponent();
            picClip.Image = clipImg;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.picClip = new PictureBox();
            this.btnSend = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.picClip.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.picClip.Location = new Point(10, 10);
            this.picClip.Name = "picClip";
            this.picClip.Size = new Size(620, 380);
            this.picClip.SizeMode = PictureBoxSizeMode.Zoom;
            this.btnSend.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSend.Location = new Point(452, 402);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(86, 30);
            this.btnSend.Text = "发送";
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new Point(544, 402);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(86, 30);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnSend;
            this.CancelButton = this.btnCancel;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(640, 442);
            this.Controls.Add(this.picClip);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmClipImgPreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "截图预览";
            this.ResumeLayout(false);
        }
    }
}
