/*
 * A transparent user control that shows one image for a set number of seconds and then removes and
 * disposes itself. StartShow places and shows it, and on its first call builds a one-shot timer
 * from ShowSeconds. When the timer fires, CloseToastShow marshals to the UI thread, detaches the
 * control from its parent, disposes the image and then disposes the control. A left click inside
 * CloseClickRect only hides the control, and in the designer that rectangle is drawn in blue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;

namespace YxFudao_PC.View
{
    public partial class ToastShowImgInfoControl : UserControl
    {
        /// <summary>
        /// 需要显示的图片
        /// </summary>
        [Category("Appearance")]
        [Description("需要显示的图片")]
        public Image ShowImg
        {
            get { return _showImg; }
            set
            {
                // The control takes ownership of the image: CloseToastShow disposes it, so callers
                // must not reuse an image they pass in.
                _showImg = value;
                picShow.Image = _showImg;
                this.Invalidate();
            }
        }
        private Image _showImg;

        /// <summary>
        /// 关闭区域
        /// </summary>
        [Description("关闭的区域")]
        [Category("Appearance")]
        public Rectangle CloseClickRect
        {
            get { return _CloseClickRect; }
            set { _CloseClickRect = value; }
        }
        /// <summary>
        /// Defaults to a 1x1 area at the origin, so clicks close the toast only after a real
        /// rectangle is set.
        /// </summary>
        private Rectangle _CloseClickRect = new Rectangle(0, 0, 1, 1);

        /// <summary>
        /// 需要显示的时长.s
        /// </summary>
        [Description("需要显示的时长.s")]
        [Category("Appearance")]
        public int ShowSeconds
        {
            get { return _showSeconds; }
            set { _showSeconds = value; }
        }
        /// <summary>
        /// Read only when the timer is first created, so changes after the first StartShow have no
        /// effect.
        /// </summary>
        private int _showSeconds = 2;

        System.Timers.Timer toastTimer = null;

        public ToastShowImgInfoControl()
        {
            InitializeComponent();
        }

        public ToastShowImgInfoControl(Image toastimg,int showtime,Size showsize)
        {
            InitializeComponent();

            this.Size = showsize;
            ShowImg = toastimg;
            ShowSeconds = showtime;
        }

        private void ToastShowImgInfoControl_Load(object sender, EventArgs e)
        {
        }

        public void StartShow(Point location)
        {
            this.Location = location;
            this.Visible = true;
            // The timer is created once; later StartShow calls restart the same one-shot timer.
            if (toastTimer == null)
            {
                InitialTimer();
            }
            toastTimer.Start();
        }

        private void InitialTimer()
        {
            toastTimer = new System.Timers.Timer(ShowSeconds * 1000);
            toastTimer.AutoReset = false;
            toastTimer.Enabled = true;

            // Elapsed fires on a thread-pool thread, which is why CloseToastShow checks
            // InvokeRequired.
            toastTimer.Elapsed += new ElapsedEventHandler((sender, args) =>
            {
                CloseToastShow();
            });
        }

        public void CloseToastShow()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    CloseToastShow();
                }));
            }
            else
            {
                // The control is removed from its parent before the image and the control itself
                // are disposed.
                if (this.Parent != null)
                {
                    this.Parent.Controls.Remove(this);
                }
                this.Visible = false;
                if (ShowImg != null)
                {
                    ShowImg.Dispose();
                }
                this.Dispose();
            }
        }

        private void picShow_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (CloseClickRect.Contains(e.Location))
                {
                    // Only hides the control; the timer still runs and later disposes it.
                    this.Visible = false;
                }
            }
        }

        private void picShow_Paint(object sender, PaintEventArgs e)
        {
            if (this.DesignMode)
            {
                e.Graphics.DrawRectangle(new Pen(new SolidBrush(Color.Blue), 2), CloseClickRect);
            }
        }
    }
}
