/*
 * Semi-transparent overlay that tints whatever lies beneath it and can center a loading GIF with a
 * caption. WS_EX_TRANSPARENT and the Opaque style keep the background from being erased, so
 * OnPaint fills the area with BackColor at the chosen alpha over what was drawn underneath. After
 * each fill OnPaint recenters the GIF and caption through SetSize.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.Component
{
    [ToolboxBitmap(typeof(OpaqueLayer))]
    public partial class OpaqueLayer : UserControl
    {
        /// <summary>
        /// Size at the last paint; OnPaint skips drawing when the size is unchanged.
        /// </summary>
        int originwidth;
        int originheight;
        private bool _transparentBG = true;//透明
        private int _alpha = 125;

        public OpaqueLayer(int alpha, bool IsShowLoadingImage, string info="")
        {
            this.InitializeComponent();
            this.SetStyle(ControlStyles.Opaque, true);
            // Alpha outside 0 to 254 falls back to 125, e.g. 255 or -1 become 125, while 0 stays
            // fully transparent.
            if (0 > alpha || alpha >= 255)
            {
                alpha = 125;
            }
            this._alpha = alpha;
            gifBox_loading.Visible = false;
            if (IsShowLoadingImage)
            {
                lbl_Info.Visible = true;
                gifBox_loading.Visible = true;
            }
            // Runs after the image flag, so an empty info hides the label even when
            // IsShowLoadingImage made it visible.
            this.SetShowInfo(info);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
                // Draws only after a resize, so an Invalidate at an unchanged size draws nothing
                // here.
                if (originwidth == this.Width && originheight == this.Height)
                {
                    return;
                }
                else
                {
                    originwidth = this.Width;
                    originheight = this.Height;
                }
                Pen p;
                SolidBrush b;

                if (_transparentBG)
                {
                    // With alpha 125 and a white BackColor the fill is white at about half opacity
                    // over what lies below.
                    Color c = Color.FromArgb(_alpha, this.BackColor);
                    p = new Pen(c, 0);
                    b = new SolidBrush(c);
                }
                else
                {
                    p = new Pen(this.BackColor, 0);
                    b = new SolidBrush(this.BackColor);
                }

                base.OnPaint(e);
                float w = this.Size.Width;
                float h = this.Size.Height;
                e.Graphics.DrawRectangle(p, 0, 0, w, h);
                e.Graphics.FillRectangle(b, 0, 0, w, h);
                // Recenters the GIF and caption for the new size.
                SetSize(this.Size.Width, this.Size.Height);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x00000020; //WS_EX_TRANSPARENT 透明度
                return cp;
            }
        }

        #region 属性
        [Category("OpaqueLayer"), Description("是否使用透明,默认为True")]
        public bool TransparentBG
        {
            get { return _transparentBG; }
            set
            {
                _transparentBG = value;
                Invalidate();
            }
        }
        #endregion


        public void SetPicVisible(bool show)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { this.SetPicVisible(show); }));
            }
            else
            {
                this.gifBox_loading.Visible = show;
            }
        }

        public void SetShowInfo(string str)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { this.SetShowInfo(str); }));
            }
            else
            {
                if (string.IsNullOrEmpty(str))
                {
                    this.lbl_Info.Visible = false;
                }
                else
                {
                    this.lbl_Info.Visible = true;
                    this.lbl_Info.Text = str;
                }
            }
        }

        /// <summary>
        /// Centers the GIF, then puts the caption under it: in a 200x150 layer a 21x18 GIF goes to
        /// (89, 66), and a 56x17 caption goes to X = 99 - 29 = 70, Y = 84 + 8 = 92.
        /// </summary>
        public void SetSize(int width, int height) {
            this.Width = width;
            this.Height = height;
            this.gifBox_loading.Location = new Point((this.Width - this.gifBox_loading.Width) / 2, (this.Height - this.gifBox_loading.Height) / 2);

            //把文本居中在gifBox_loading的下面
            Point middlePointGif = new Point(this.gifBox_loading.Left + this.gifBox_loading.Width / 2, this.gifBox_loading.Bottom);
            Point loc = new Point();
            loc.X = middlePointGif.X - (this.lbl_Info.Width / 2 + 1);
            loc.Y = middlePointGif.Y + this.lbl_Info.Height / 2;
            this.lbl_Info.Location = loc;
        }
    }
}
