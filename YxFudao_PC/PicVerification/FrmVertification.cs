/*
 * Shows a borderless, always-on-top slider captcha dialog: a background request fetches a
 * background image and a jigsaw piece, the piece moves horizontally as the user drags a slider
 * panel, and the slider's verdict decides what happens next. The constructor creates the designer
 * control, then the chrome and the first fetch, then the slider panel, whose events drive
 * everything else. A success raises OnVertificationSuccessEvent and closes the form two seconds
 * later. A failure shows a tip and restarts the shared one-shot timer, whose Load-registered
 * handler resets the slider and fetches a new captcha. The isSuccess flag and the tickTimer field
 * are shared between the slider handlers and timer callbacks that run off the UI thread.
 */
using System;
using System.ComponentModel;
using YxFudao_PC.View;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using YxFudao_PC.PicVerification;
using YxFudao_PC.Component.VertificationSlider;
using YxFudao_PC.VertificationSlider;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.Properties;
using TalveLix;
using System.Timers;

namespace YxFudao_PC.PicVerification
{
    public class FrmVertification : Form
    {
        /// <summary>
        /// Subscribers run synchronously inside the slider's success handler, before the close
        /// timer is created.
        /// </summary>
        public delegate void OnVertificationSuccess();
        public event OnVertificationSuccess OnVertificationSuccessEvent;


        private VerifySliderPanel _phoneVerifySliderPanel;
        /// <summary>
        /// The product 600 is passed unchanged to the captcha request on every fetch.
        /// </summary>
        private int expire = 60 * 10;
        /// <summary>
        /// One-shot timer. After Load it triggers refresh on failure; after a success it is
        /// replaced by a timer that closes the form. ClearAll stops and releases whichever instance
        /// it holds.
        /// </summary>
        private System.Timers.Timer tickTimer = null;
        /// <summary>
        /// Starts true, so the first tick after Load does nothing unless a failed drag has already
        /// arrived.
        /// </summary>
        private bool isSuccess = true;

        private VertificationCtl vertificationCtl;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters: InitializeComponent creates vertificationCtl, InitForm sets the final
        /// 360x325 size and starts the first fetch, and InitContent lays out the slider panel
        /// against that size.
        /// </summary>
        public FrmVertification()
        {
            InitializeComponent();
            InitForm();
            InitContent();
        }

        private void FrmVertification_Load(object sender, EventArgs e)
        {
            tickTimer = new System.Timers.Timer(1000);
            // With AutoReset false, the timer fires once, 1000 ms after Load; later failures call
            // Start to rearm it.
            tickTimer.AutoReset = false;

            tickTimer.Enabled = true;

            // No SynchronizingObject is set, so Elapsed runs on a thread-pool thread, which is why
            // refresh marshals to the UI thread itself.
            tickTimer.Elapsed += (s, args) =>
            {
                if (isSuccess == false)
                {
                    refresh();
                }
            };
        }

        /// <summary>
        /// Fetches a new captcha off the UI thread. On success it stores the id and text in Global
        /// and shows the images; on failure the result is null and the current images stay in
        /// place.
        /// </summary>
        private void SyncBackWork()
        {
            BackgroundWorker backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += (s, r) =>
            {
                HttpResponseResult result = TeacherFlatApi.PostSliderCaptcha(expire);
                if (result.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS && result.finaleObj != null)
                {
                    SliderCaptcha sliderCaptcha = (SliderCaptcha)result.finaleObj;

                    r.Result = sliderCaptcha;
                }
                else
                {
                    r.Result = null;
                }
            };

            // BackgroundWorker raises this on the context captured by RunWorkerAsync. When started
            // from the timer callback there is none, so this can run off the UI thread and must
            // Invoke before touching controls.
            backgroundWorker.RunWorkerCompleted += (s, r) =>
             {
                 if (r.Result != null)
                 {
                     SliderCaptcha sliderCaptcha = (SliderCaptcha)r.Result;
                     Global.captchaId = sliderCaptcha.captchaId;
                     Global.reCaptcha = sliderCaptcha.captchaText;
                     var img = Utility.Base64ToImage(sliderCaptcha.originalImage);
                     var sliderImg = Utility.Base64ToImage(sliderCaptcha.jigsawImage);

                     MethodInvoker method = null;
                     if (this.InvokeRequired)
                     {
                         if (method == null)
                             method = new MethodInvoker(() =>
                             {
                                 SetPicture(img, sliderImg);
                             });
                         this.Invoke(method);
                     }
                     else
                     {
                         SetPicture(img, sliderImg);
                     }
                 }
             };
            backgroundWorker.RunWorkerAsync();
        }


        /// <summary>
        /// Does nothing if either image failed to decode. Otherwise the control takes the image's
        /// size and sits 20 pixels above the slider panel: with the panel at y=255 and a
        /// 150-pixel-high image, the control goes to y=255-150-20=85.
        /// </summary>
        private void SetPicture(Image img, Image sliderImg)
        {

            if (img != null && sliderImg != null)
            {
                vertificationCtl.Size = new Size(img.Width, img.Height);
                vertificationCtl.Location = new Point(_phoneVerifySliderPanel.Location.X, _phoneVerifySliderPanel.Location.Y - vertificationCtl.Height - 20);
                vertificationCtl.SliderBgImage = img;
                vertificationCtl.SliderImage = sliderImg;
                // Puts the jigsaw piece back at the left edge for the new image.
                vertificationCtl.SliderImagePt = new Point(0, 0);
            }
        }
        private void InitForm()
        {
            DoubleBuffered = true;
            // With no border, ClientSize equals Size, so the 360x325 set below is the client area
            // that later layout reads.
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Font = new Font("微软雅黑", 12, GraphicsUnit.Pixel);
            BackColor = Color.FromArgb(255, 255, 255);
            Size = new Size(360, 325);
            TopMost = true;
            Paint += (sender, e) =>
            {
                Graphics graph = e.Graphics;
                graph.SmoothingMode = SmoothingMode.HighQuality;
                // Subtracting one from width and height keeps the 1-pixel border inside the client
                // area, because DrawRectangle also covers its right and bottom edges.
                graph.DrawRectangle(new Pen(Color.FromArgb(230, 230, 230)), 0, 0,
                    ClientSize.Width - 1, ClientSize.Height - 1);
            };
            var titleLb = new Label();
            titleLb.Parent = this;
            titleLb.Size = new Size(220, 35);
            titleLb.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            titleLb.ForeColor = Color.FromArgb(51, 51, 51);
            titleLb.Font = new Font("Microsoft YaHei UI", 18, FontStyle.Bold, GraphicsUnit.Pixel);
            titleLb.Text = string.Format("请完成安全验证");
            titleLb.Location = new Point(15, 16);



            var closeImage = new PictureBox();
            closeImage.Parent = this;
            closeImage.Size = new Size(16, 16);

            closeImage.Cursor = Cursors.Hand;
            closeImage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            closeImage.SizeMode = PictureBoxSizeMode.Zoom;
            closeImage.Image = Properties.Resources.icon_guanbi;

            // 360-20-16 gives x=324, which is 20 pixels in from the right edge.
            closeImage.Location = new Point(ClientSize.Width - 20 - closeImage.Width, 22);
            closeImage.Click += (sender, e) =>
            {
                // Clears the captcha data stored by the fetch and stops the timer before the form
                // closes.
                Global.captchaId = null;
                Global.reCaptcha = 0;
                ClearAll();
                Close();
            };



            var refreshImage = new PictureBox();
            refreshImage.Parent = this;
            refreshImage.Size = new Size(22, 22);

            refreshImage.Cursor = Cursors.Hand;
            refreshImage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            refreshImage.SizeMode = PictureBoxSizeMode.Zoom;
            refreshImage.Image = Properties.Resources.icon_shuaxin;

            // 360-50-22 gives x=288, to the left of the close button.
            refreshImage.Location = new Point(ClientSize.Width - 50 - refreshImage.Width, 20);
            refreshImage.Click += (sender, e) =>
            {
                refresh();
            };
            SyncBackWork();
        }

        /// <summary>
        /// Called from the UI thread (refresh button) or from the timer's thread-pool thread. Only
        /// the slider reset is marshalled here; SyncBackWork's completion handler does its own
        /// marshalling.
        /// </summary>
        private void refresh()
        {
            MethodInvoker method = null;
            if (this.InvokeRequired)
            {
                if (method == null)
                    method = new MethodInvoker(() =>
                    {
                        _phoneVerifySliderPanel.ReSetSlider();
                    });
                this.Invoke(method);
            }
            else
            {
                _phoneVerifySliderPanel.ReSetSlider();
            }


            SyncBackWork();
        }

        private void InitContent()
        {
            _phoneVerifySliderPanel = new VerifySliderPanel();
            _phoneVerifySliderPanel.Parent = this;
            // 360-40 gives a 320x50 panel at x=20, y=325-50-20=255, leaving a 20-pixel margin on
            // the left, right and bottom.
            _phoneVerifySliderPanel.Size = new Size(ClientSize.Width - 40, 50);
            _phoneVerifySliderPanel.BackColor = Color.FromArgb(240, 240, 240);
            _phoneVerifySliderPanel.Location = new Point(20,
                              ClientSize.Height - _phoneVerifySliderPanel.Height - 20);

            // s is the slider's verdict. Storing it in isSuccess decides whether the Load timer's
            // tick refreshes the captcha.
            _phoneVerifySliderPanel.SliderSuccessEvent += s =>
            {
                isSuccess = s;
                if (s)
                {
                    if (OnVertificationSuccessEvent != null)
                    {
                        OnVertificationSuccessEvent();
                    }
                    // Replaces the shared timer with a one-shot 2000 ms timer whose tick closes
                    // the form, so the success state stays visible for two seconds.
                    tickTimer = new System.Timers.Timer(2000);
                    tickTimer.AutoReset = false;

                    tickTimer.Enabled = true;
                    tickTimer.Elapsed += (sender, args) =>
                    {
                        if (this.InvokeRequired)
                        {
                            MethodInvoker method = null;
                            if (method == null)
                                method = new MethodInvoker(() =>
                                {
                                    Close();
                                });
                            this.Invoke(method);
                        }
                        else
                        {
                            Close();
                        }
                    };
                    tickTimer.Start();
                }
                else
                {
                    // When this is still the timer created in Load, its handler sees isSuccess
                    // false about a second later and calls refresh.
                    tickTimer.Start();
                    if (this.InvokeRequired)
                    {
                        MethodInvoker method = null;
                        if (method == null)
                            method = new MethodInvoker(() =>
                            {
                                ShowTips(string.Format("请重新拖动滑块验证!"));
                            });
                        this.Invoke(method);
                    }
                    else
                    {
                        ShowTips(string.Format("请重新拖动滑块验证!"));
                    }
                }
            };
            _phoneVerifySliderPanel.SliderMoveLeftEvent += moveLeft =>
            {
                // The drag offset is truncated to whole pixels and moves only the jigsaw piece,
                // horizontally.
                vertificationCtl.SliderImagePt = new Point((int)moveLeft, 0);
            };

        }


        private void ShowTips(string tips)
        {
            var text = string.Format(tips);
            var gpg = CreateGraphics();
            var font = new Font("Microsoft YaHei UI", 14, FontStyle.Regular, GraphicsUnit.Pixel);
            // The size measured with a 14-pixel font is passed to the toast, which is centred on
            // this form.
            var size = gpg.MeasureString(text, font);
            ToastShowControl.ShowToast(ToastType.None, text, size, Color.White, Color.Black, this,
                ShowLocation.CenterParent, 2);
        }

        /// <summary>
        /// Does nothing when no timer is held. Otherwise it stops and disposes the timer and clears
        /// the field, so a second call returns at once.
        /// </summary>
        public void ClearAll()
        {
            if (tickTimer != null)
            {
                tickTimer.Stop();
                tickTimer.Dispose();
                tickTimer = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. InitForm later overrides the form size, and SetPicture overrides the
        /// control's size and position.
        /// </summary>
        private void InitializeComponent()
        {
            this.vertificationCtl = new YxFudao_PC.Component.VertificationSlider.VertificationCtl();
            this.SuspendLayout();
            // 
            // vertificationCtl
            // 
            this.vertificationCtl.Location = new System.Drawing.Point(12, 32);
            this.vertificationCtl.Name = "vertificationCtl";
            this.vertificationCtl.Size = new System.Drawing.Size(260, 150);
            this.vertificationCtl.SliderBgImage = null;
            this.vertificationCtl.SliderImage = null;
            this.vertificationCtl.SliderImagePt = new System.Drawing.Point(0, 0);
            this.vertificationCtl.TabIndex = 0;
            // 
            // FrmVertification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.vertificationCtl);
            this.Name = "FrmVertification";
            this.Text = "FrmVertification";
            this.Load += new System.EventHandler(this.FrmVertification_Load);
            this.ResumeLayout(false);

        }
    }
}
