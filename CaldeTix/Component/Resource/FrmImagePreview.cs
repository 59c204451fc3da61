using System;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Component;
using CaldeTix.Component.DrawBoardTools;

namespace CaldeTix.Component.Resource
{
    /// <summary>
    /// Stand-in for the kit's base of the page preview windows (FrmDocumentPreview,
    /// FrmKejianPreview2): the page image in pic, and below it the size the page is sent to the
    /// whiteboard with (sendratio, in percent), a send button and a clip button that lets a part of
    /// the page be cut out and sent. The derived window fills pic in BindData and does the sending
    /// in sendImageHandle / clipImageHandle. AppendEvent subscribes to dispatcher messages, whose
    /// callbacks run on a background thread.
    /// </summary>
    public class FrmImagePreview : Form
    {
        protected PictureBox pic;

        /// <summary>
        /// True while a dialog of this window (the clip window) is open.
        /// </summary>
        protected bool hasDialog = false;

        /// <summary>
        /// Size the page is sent with, in percent of the board width.
        /// </summary>
        protected int sendratio = 100;

        private UIMessageHandler messageHandler = null;
        private Panel pnlTools;
        private ComboBox cmbRatio;
        private Button btnSend;
        private Button btnClip;

        public FrmImagePreview()
        {
            this.pic = new PictureBox();
            this.pnlTools = new Panel();
            this.cmbRatio = new ComboBox();
            this.btnSend = new Button();
            this.btnClip = new Button();
            this.pic.BackColor = Color.White;
            this.pic.Location = new Point(3, 3);
            this.pic.Name = "pic";
            this.pic.TabStop = false;
            this.pnlTools.Dock = DockStyle.Bottom;
            this.pnlTools.Height = 48;
            this.cmbRatio.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbRatio.Items.AddRange(new object[] { "100%", "80%", "60%" });
            this.cmbRatio.SelectedIndex = 0;
            this.cmbRatio.Location = new Point(12, 12);
            this.cmbRatio.Size = new Size(80, 24);
            this.cmbRatio.SelectedIndexChanged += (s, e) => { sendratio = int.Parse(((string)cmbRatio.SelectedItem).TrimEnd('%')); };
            this.btnClip.Location = new Point(104, 10);
            this.btnClip.Size = new Size(80, 28);
            this.btnClip.Text = "截取";
            this.btnClip.Click += new EventHandler(this.btnClip_Click);
            this.btnSend.Location = new Point(196, 10);
            this.btnSend.Size = new Size(80, 28);
            this.btnSend.Text = "发送";
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            this.pnlTools.Controls.Add(this.cmbRatio);
            this.pnlTools.Controls.Add(this.btnClip);
            this.pnlTools.Controls.Add(this.btnSend);
            this.Controls.Add(this.pic);
            this.Controls.Add(this.pnlTools);
        }

        /// <summary>
        /// Runs proc for each dispatcher message named eventname while the window is open.
        /// </summary>
        protected void AppendEvent(string eventname, UIMessageHandler.HandleProc proc)
        {
            if (messageHandler == null)
            {
                messageHandler = new UIMessageHandler();
            }
            messageHandler.AppendEvent(eventname, proc);
        }

        /// <summary>
        /// Puts the page image into pic.
        /// </summary>
        public virtual void BindData()
        {
        }

        /// <summary>
        /// Sends the whole page to the whiteboard.
        /// </summary>
        public virtual void sendImageHandle()
        {
        }

        /// <summary>
        /// Sends the part of the page cut out with the clip window.
        /// </summary>
        public virtual void clipImageHandle(Image clipImage)
        {
        }

        /// <summary>
        /// Fits pic to the page image inside the area above the tools, keeping the image's aspect,
        /// centred.
        /// </summary>
        protected void fixImage()
        {
            if (pic.Image == null) return;
            Size area = new Size(this.ClientSize.Width - 6, this.ClientSize.Height - pnlTools.Height - 6);
            if (area.Width <= 0 || area.Height <= 0) return;
            double scale = Math.Min(area.Width * 1.0 / pic.Image.Width, area.Height * 1.0 / pic.Image.Height);
            Size size = new Size(Math.Max(1, (int)(pic.Image.Width * scale)), Math.Max(1, (int)(pic.Image.Height * scale)));
            pic.Size = size;
            pic.Location = new Point(3 + (area.Width - size.Width) / 2, 3 + (area.Height - size.Height) / 2);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            BindData();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (pic != null && pnlTools != null)
            {
                fixImage();
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            sendImageHandle();
            this.Close();
        }

        private void btnClip_Click(object sender, EventArgs e)
        {
            if (pic.Image == null) return;
            hasDialog = true;
            try
            {
                ScreenShotForm clipForm = new ScreenShotForm((Image)pic.Image.Clone(), false, ScreenShotType.screenshot);
                clipForm.StartPosition = FormStartPosition.CenterScreen;
                clipForm.Size = pic.Image.Size;
                if (clipForm.ShowDialog(this) == DialogResult.OK && clipForm.ClipImg != null)
                {
                    clipImageHandle(clipForm.ClipImg);
                    this.Close();
                }
            }
            finally
            {
                hasDialog = false;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (messageHandler != null)
            {
                UIMessageDisptcher.Instance.UnRegisterMessageHandler(messageHandler);
                messageHandler.Dispose();
                messageHandler = null;
            }
            base.OnFormClosed(e);
        }
    }
}
