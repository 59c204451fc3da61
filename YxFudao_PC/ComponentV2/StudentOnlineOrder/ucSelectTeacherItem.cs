/*
 * A WinForms row control that shows one teacher in a selection list: a round avatar with an online
 * dot, a shortened name, the account, grade and subject, each drawn into one of five equal-width
 * columns, with connect and message buttons in the fifth column. The SizeChanged handler works out
 * the column rectangles and button positions, and OnPaint reads them. At load the avatar is
 * fetched on a background task, and the control repaints on the UI thread once an image arrives.
 * Connect starts a call through ClassVersionManager behind a modal connecting dialog, and the
 * isClick flag ignores further clicks until that dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading.Tasks;

using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.View;
using YxFudao_PC.VersionController;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.ProcessV2.Common;
using Constants = YxFudao_PC.ProcessV2.Common.Constants;
using TalveLix.Component;
using TalveLix.Log;
using YxFudao_PC.Properties;

namespace YxFudao_PC.ComponentV2.StudentOnlineOrder
{
    public class ucSelectTeacherItem : UserControl
    {
        private ItemInfo info;
        private bool isDeepColor = false;
        /// <summary>
        /// Only takes effect at the next size change, because OnSizeChanged is where the background
        /// is set.
        /// </summary>
        public bool IsDeepColor { set { isDeepColor = value; } }

        /// <summary>
        /// Sets the control's Height in the constructor and is used to centre the buttons
        /// vertically.
        /// </summary>
        private int itemHeight = 80;
        private int iconSize = 40;

        /// <summary>
        /// Five columns, filled only by the SizeChanged handler. That handler is subscribed after
        /// Height is set, so the columns stay zero-sized until the control is next resized.
        /// </summary>
        private Rectangle[] itemzones = new Rectangle[5];

		private  Font drawStringFont = new Font("微软雅黑", 10.5f);
        private  Brush drawStringColor = new SolidBrush(Color.FromArgb(51, 51, 51));

        /// <summary>
        /// Set on the first connect click and cleared when the connecting dialog closes or the dial
        /// fails before it is shown.
        /// </summary>
        private bool isClick = false;
        private BaseButton btnSendMsg;
        private BaseButton btnConnect;

        public ucSelectTeacherItem(ItemInfo info)
        {
            // Must run before anything else, since the SizeChanged handler dereferences both
            // buttons it creates.
            InitializeComponent();
            this.info = info;
            Height = itemHeight;

            // The control paints itself fully in OnPaint, double-buffered to avoid flicker.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SizeChanged += new EventHandler(ucSelectTeacherItem_SizeChanged);

            this.Refresh();
        }

        protected override void OnLoad(EventArgs e)
        {
            refreshAvatar();
            base.OnLoad(e);
        }

        private void ucSelectTeacherItem_SizeChanged(object sender, EventArgs e)
        {
            // Example: a width of 900 gives w = 180, so column 4 spans 720 to 900. Any remainder
            // from the division is left uncovered at the right edge.
            int w = this.Width / 5;
            for (var i = 0; i < 5; i++)
            {
                itemzones[i] = new Rectangle(i * w, 0, w, this.Height);
            }

            // With 90-pixel buttons in a 180 column, connect sits at X 715 and message at 815,
            // each 5 pixels from the column centre. Both sit at Y (80 - 32) / 2 = 24.
            btnConnect.Location = new Point(itemzones[4].X + (itemzones[4].Width / 2 - btnConnect.Width - 5), (itemHeight - btnConnect.Height) / 2);
            btnSendMsg.Location = new Point(itemzones[4].X + itemzones[4].Width / 2 + 5, (itemHeight - btnSendMsg.Height) / 2);

            Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // When false, the background is left as it is, not reset.
            if (isDeepColor)
            {
                this.BackColor = Color.FromArgb(247, 247, 247);
            }

            base.OnSizeChanged(e);
        }

        private void paintHeadIcon(Graphics g, Image img, Rectangle dstrect)
        {
            // Crops the largest centred square. A 120x80 image gives side 80 and a source
            // rectangle of (20, 0, 80, 80).
            var side = (img.Width > img.Height) ? img.Height : img.Width;
            Rectangle clone_rect = new Rectangle((img.Width - side) / 2, (img.Height - side) / 2, side, side);

            // Both sides use dstrect.Width, so a square target is assumed.
            Bitmap bm = new Bitmap(dstrect.Width, dstrect.Width);
            using (var gg = Graphics.FromImage(bm))
                gg.DrawImage(img, new Rectangle(0, 0, bm.Width, bm.Height), clone_rect, GraphicsUnit.Pixel);

            TextureBrush pbrush = new TextureBrush(bm);
            // A texture brush tiles from the origin, so the shift puts the bitmap's top-left on
            // dstrect and the ellipse shows the whole avatar.
            pbrush.TranslateTransform(dstrect.X, dstrect.Y);
            g.FillEllipse(pbrush, dstrect);
            pbrush.Dispose();
            bm.Dispose();
        }

        private void painOnlineStatus(Graphics g, bool isOnline, Rectangle dstrect)
        {
            // Green when online, grey when offline.
            var clr = isOnline ? Color.FromArgb(94, 200, 102) : Color.FromArgb(192, 192, 192);
            var brush = new SolidBrush(clr);
            g.FillEllipse(brush, dstrect);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Nothing custom is drawn until item data is present.
            if (this.info != null)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                // The avatar uses this fixed rectangle, whatever the column widths are.
                Rectangle iconRect = new Rectangle(35, 17, 46, 46);
                Image icon = null;
                if (info.Icon == null)
                    icon = Resources.headdefault;
                else
                    icon = info.Icon;

                Rectangle itemPlace = itemzones[0];
                var dstrect = new Rectangle(itemPlace.X + itemPlace.Width / 2 - iconSize, itemHeight / 2 - iconSize / 2, iconSize, iconSize);
                paintHeadIcon(e.Graphics, icon, iconRect);
                // A 15x15 dot on the avatar's bottom-right corner: Right 81 and Bottom 63 give
                // (66, 48).
                painOnlineStatus(e.Graphics, info.isOnline, new Rectangle(iconRect.Right - 15, iconRect.Bottom - 15, 15, 15));
                string s = info.Teacher;
                // Teacher must be non-null. Names longer than four characters keep the first four
                // plus "...", so a six-character name shows four characters and the ellipsis.
                if (s.Length > 4) s = s.Substring(0, 4) + "...";
                var size = (TextRenderer.MeasureText(s, drawStringFont));
                // Each column centres its text and then adds a fixed rightward offset (17, 10, 30,
                // 10 pixels).
                var stringPoint = new Point(itemPlace.X + (itemPlace.Width - size.Width) / 2 + 17, itemPlace.Y + (itemPlace.Height - size.Height) / 2);
                e.Graphics.DrawString(s, drawStringFont, drawStringColor, stringPoint);

                itemPlace = itemzones[1];
                size = TextRenderer.MeasureText(info.TeacherAccout, drawStringFont);
                stringPoint = new Point(itemPlace.X + (itemPlace.Width - size.Width) / 2 + 10, itemPlace.Y + (itemPlace.Height - size.Height) / 2);
                e.Graphics.DrawString(info.TeacherAccout, drawStringFont, drawStringColor, stringPoint);

                itemPlace = itemzones[2];
                size = TextRenderer.MeasureText(info.Grade, drawStringFont);
                stringPoint = new Point(itemPlace.X + (itemPlace.Width - size.Width) / 2 + 30, itemPlace.Y + (itemPlace.Height - size.Height) / 2);
                e.Graphics.DrawString(info.Grade, drawStringFont, drawStringColor, stringPoint);

                itemPlace = itemzones[3];
                size = TextRenderer.MeasureText(info.Subject, drawStringFont);
                stringPoint = new Point(itemPlace.X + (itemPlace.Width - size.Width) / 2 + 10, itemPlace.Y + (itemPlace.Height - size.Height) / 2);
                e.Graphics.DrawString(info.Subject, drawStringFont, drawStringColor, stringPoint);
            }

            base.OnPaint(e);
        }

        private void btnConnect_MouseClick(object sender, MouseEventArgs e)
        {
            // Logged before the guard, so ignored repeat clicks are counted too.
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.HFS_Usr_Action, StaticsEvent.SC_Order_Btn_ConnectTea.ToString());

            if (isClick)
                return;
            isClick = true;
            // info.Teacher is the list's TeacherShowName, which already ends in "老师".
            Global.g_peerName = info.Teacher;
            // Created before dialling so the callbacks below can show, close and hook it.
            FrmConnecting QAConnectingFrm = new FrmConnecting(Global.utype, info.TeacherAccout, "正在连线老师", "正在建立与老师的连接，等待老师的应答可能需要几分钟，请稍后...");

            // CreateDail takes three callbacks: show the dialog, close it, and report an error
            // with a code and reason. Each hands its form work to this control's UI thread through
            // BeginInvoke.
            ClassVersionManager.Instance.CreateDail(info.TeacherAccout, new Action(() =>
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    QAConnectingFrm.TopLevel = true;
                    QAConnectingFrm.TopMost = true;
                    QAConnectingFrm.BringToFront();
                    // ShowDialog blocks inside this queued delegate until the dialog closes.
                    QAConnectingFrm.ShowDialog();
                }));
            }), new Action(() =>
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    QAConnectingFrm.Close();
                }));
            }), (code, reason) =>
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    // If the dialog never became visible, the flag is cleared here directly, since
                    // otherwise only the FormClosed handler clears it.
                    if (!QAConnectingFrm.Visible) isClick = false;
                    QAConnectingFrm.Close();
                    // Reasons ending in "1003" close quietly, with no error window.
                    if (reason.ToString().EndsWith("1003"))
                        return;
                    ClientErrorHint.ShowQACallErrorFrm(code, reason);
                }));
            });

            QAConnectingFrm.CloseFrmCallBack += new FrmConnecting.CloseFrmHandle((closeType) =>
            {
                // Any close type other than OK also cancels the pending dial.
                if (closeType != FrmConnecting.CloseType.OK)
                {
                    QAConnectingFrm.Close();
                    ClassVersionManager.Instance.CancelDail();
                }
            });

            QAConnectingFrm.FormClosed += (s, ea) =>
            {
                // Re-enables the connect button's handler for the next attempt.
                isClick = false;
            };
        }

        private void btnSendMsg_MouseClick(object sender, MouseEventArgs e)
        {
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.HFS_Usr_Action, StaticsEvent.SC_Order_Btn_MsgTea.ToString());
            // Carries the teacher account with 0 as the extra argument, for whichever receiver
            // selects a chat.
            UIMessageDisptcher.Instance.PushMessage(Constants.NotifySelectIm, info.TeacherAccout, 0);
        }
        //刷新头像
        private void refreshAvatar()
        {
            // The download runs on the thread pool. Only a non-null image triggers a repaint, and
            // until then OnPaint falls back to the default head image.
            Task.Run(() =>
            {
                MethodInvoker mi = null;
                info.Icon = Utility.HeadUrlToImage(info.AvatarUrl);
                if (info.Icon != null)
                {
                    if (mi == null)
                        mi = () => { Refresh(); };
                    BeginInvoke(mi);
                }
            });
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region Disigner generated code

        private void InitializeComponent()
        {
            this.btnConnect = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.btnSendMsg = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.SuspendLayout();
            // 
            // btnConnect
            // 
            this.btnConnect.ButtonImage = null;
            this.btnConnect.ButtonImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnConnect.ButtonText = "开始连线";
            this.btnConnect.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(69)))), ((int)(((byte)(35)))));
            this.btnConnect.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnConnect.ButtonTextLocation = new System.Drawing.Point(14, 6);
            this.btnConnect.Enable = true;
            this.btnConnect.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            this.btnConnect.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(133)))));
            this.btnConnect.Location = new System.Drawing.Point(657, 28);
            this.btnConnect.MouseEnterColor = System.Drawing.Color.Transparent;
            this.btnConnect.MouseLeaveColor = System.Drawing.Color.Transparent;
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Radius = 29;
            this.btnConnect.Size = new System.Drawing.Size(90, 32);
            this.btnConnect.Solid = false;
            this.btnConnect.TabIndex = 2;
            this.btnConnect.TextAlignMiddleCenter = true;
            this.btnConnect.TooTtipString = "";
            this.btnConnect.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnConnect_MouseClick);
            // 
            // btnSendMsg
            // 
            this.btnSendMsg.ButtonImage = null;
            this.btnSendMsg.ButtonImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSendMsg.ButtonText = "发消息";
            this.btnSendMsg.ButtonTextColor = System.Drawing.Color.White;
            this.btnSendMsg.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSendMsg.ButtonTextLocation = new System.Drawing.Point(21, 6);
            this.btnSendMsg.Enable = true;
            this.btnSendMsg.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(95)))), ((int)(((byte)(102)))));
            this.btnSendMsg.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(133)))));
            this.btnSendMsg.Location = new System.Drawing.Point(767, 28);
            this.btnSendMsg.MouseEnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(148)))), ((int)(((byte)(127)))));
            this.btnSendMsg.MouseLeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.btnSendMsg.Name = "btnSendMsg";
            this.btnSendMsg.Radius = 29;
            this.btnSendMsg.Size = new System.Drawing.Size(90, 32);
            this.btnSendMsg.Solid = true;
            this.btnSendMsg.TabIndex = 2;
            this.btnSendMsg.TextAlignMiddleCenter = true;
            this.btnSendMsg.TooTtipString = "";
            this.btnSendMsg.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnSendMsg_MouseClick);
            // 
            // ucSelectTeacherItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.btnSendMsg);
            this.Name = "ucSelectTeacherItem";
            this.Size = new System.Drawing.Size(901, 90);
            this.ResumeLayout(false);

        }

        #endregion
    }

    /// <summary>
    /// Plain data for one row. Icon is overwritten by the background avatar download after load.
    /// </summary>
    public class ItemInfo
    {
        public string Teacher;
        public string AvatarUrl;
        public Image Icon;
        public string TeacherAccout;
        public string Grade;
        public string Subject;
        public bool isOnline;
    }
}
