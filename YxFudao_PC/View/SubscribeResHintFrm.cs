/*
 * A borderless, half-transparent 200x160 popup that shows the result of booking a course and then
 * closes itself. Nothing is drawn by child controls: OnPaint draws the result image, the result
 * text and, when BSubscribeSuccess is false, a fixed schedule-conflict hint. Each property setter
 * calls Invalidate, so a value set after the form is shown appears on the next paint. On Load a
 * one-shot two-second System.Timers.Timer starts, and its Elapsed handler closes the form on the
 * UI thread.
 */
namespace YxFudao_PC.View {
    using TalveLix;
    using TalveLix.Log;
    using CCWin;
    using CCWin.SkinControl;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Timers;
    using System.Windows.Forms;
    using System.Threading;

    /// <summary>
    /// 约课结果提示
    /// </summary>
    public class SubscribeResHintFrm : Form
    {
        /// <summary>
        /// Drawn at its own pixel size; null skips the image.
        /// </summary>
        public Image SubscribeResultImg {
            get {
                return _subscribeResultImg;
            }
            set {
                _subscribeResultImg = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Defaults to false, so a new form shows the conflict hint until this is set to true.
        /// </summary>
        public bool BSubscribeSuccess {
            get {
                return _bSubscribeSuccess;
            }
            set {
                _bSubscribeSuccess = value;
                this.Invalidate();
            }
        }

        public string SubscribeResultTxt {
            get {
                return _subscribeResultTxt;
            }
            set {
                _subscribeResultTxt = value;
                this.Invalidate();
            }
        }

        private Image _subscribeResultImg;
        private bool _bSubscribeSuccess;
        private string _subscribeResultTxt;
        /// <summary>
        /// The fixed hint line, painted only when BSubscribeSuccess is false.
        /// </summary>
        private string _subscribeFailHit = string.Format("与自己课表安排冲突");
        private System.Timers.Timer myTimerTicket = null;
        private IContainer components = null;

        public SubscribeResHintFrm() {
            InitializeComponent();
            // UserPaint with AllPaintingInWmPaint and OptimizedDoubleBuffer lets OnPaint draw
            // everything into one buffer without background flicker; ResizeRedraw repaints the
            // whole form on resize.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        private void SubscribeResHintFrm_Load(object sender, EventArgs e) {
            // The 2000 ms interval with AutoReset false makes Elapsed fire once; Enabled = true
            // already starts the timer, and the later Start leaves it running.
            myTimerTicket = new System.Timers.Timer(2000);
            myTimerTicket.AutoReset = false;
            myTimerTicket.Enabled = true;
            myTimerTicket.Elapsed += new System.Timers.ElapsedEventHandler(
          (s, r) => {
              MethodInvoker mi = null;
              if (this.InvokeRequired) {
                  if (mi == null) mi = (() => { this.Close(); });
                  this.Invoke(mi);
              } else {
                  this.Close();
              }
          }
          );
            myTimerTicket.Start();
        }

        protected override void OnPaint(PaintEventArgs e) {
            System.Drawing.Graphics g = e.Graphics;
            Rectangle rect;
            if( _subscribeResultImg != null) {
                // The image's top-left corner sits at (73,26); for example, a 54x54 image covers x
                // 73 to 127 and y 26 to 80.
                rect = new Rectangle( 73, 26, _subscribeResultImg.Width, _subscribeResultImg.Height);
                g.DrawImage( _subscribeResultImg, rect);
            }
            if(_subscribeResultTxt != null) {
                // DrawString with a Point draws from this rectangle's top-left corner (55,85) in a
                // 20-pixel font, without wrapping to the rectangle's size.
                rect = new Rectangle(55, 85, 92, 27);
                Font font = new Font("Microsoft YaHei UI", 20,GraphicsUnit.Pixel);
                Size size = TextRenderer.MeasureText(_subscribeResultTxt, font);
                g.DrawString(_subscribeResultTxt, font, Brushes.Black, new Point( rect.X, rect.Y));
            }
            if( !_bSubscribeSuccess ) {
                if(_subscribeFailHit != null) {
                    // The hint starts at (25,116), below the result text.
                    rect = new Rectangle(25, 116, 154, 21);
                    Font font = new Font("Microsoft YaHei UI", 20, GraphicsUnit.Pixel);
                    Size size = TextRenderer.MeasureText(_subscribeFailHit, font);
                    g.DrawString(_subscribeFailHit, font, Brushes.Black, new Point(rect.X, rect.Y));
                }
            }
            // The base call raises the Paint event for any subscribers after the custom drawing.
            base.OnPaint(e);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing ) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // SubscribeResHintFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(200, 160);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SubscribeResHintFrm";
            this.Opacity = 0.5D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SubscribeResHintFrm";
            this.Load += new System.EventHandler(this.SubscribeResHintFrm_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
