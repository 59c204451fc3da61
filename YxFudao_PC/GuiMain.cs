/*
 * Provides a borderless base form that paints itself double-buffered, fades in and out with
 * AnimateWindow, clips itself to a rounded region, and can be dragged or resized from anywhere in
 * its client area. A separate SkinForm window acts as its shadow. CreateSkin builds it the first
 * time the form becomes visible, either as a child control of this form's parent or as an owned
 * top-level window. Later CreateSkin calls and BringSkinToFront move it back beside the form.
 * Hiding the form hides the shadow, and closing the form removes and closes it. SetReion sets the
 * region on creation and on every size change, and SetWindowRegion sets it on creation and on
 * Load, so whichever runs last decides the shape.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using sellaVio.Gui;


namespace YxFudao_PC
{
    public class GuiMain : System.Windows.Forms.Form
    {
        #region Private Fields

        /// <summary>
        /// Win32 WM_NCHITTEST result codes that WndProc returns so that points near an edge or
        /// corner act as resize borders.
        /// </summary>
        const int HTLEFT = 10;
        const int HTRIGHT = 11;
        const int HTTOP = 12;
        const int HTTOPLEFT = 13;
        const int HTTOPRIGHT = 14;
        const int HTBOTTOM = 15;
        const int HTBOTTOMLEFT = 16;
        const int HTBOTTOMRIGHT = 17;

        /// <summary>
        /// Designer component container; Dispose releases it only when it is not null.
        /// </summary>
        System.ComponentModel.IContainer components;

        /// <summary>
        /// Shadow window paired with this form; it stays null until CreateSkin runs with IsShowSkin
        /// true outside design mode.
        /// </summary>
        public SkinForm skin;
        /// <summary>
        /// Read by CreateSkin; while false, no shadow is created or shown again.
        /// </summary>
        private bool _IsShowSkin = true;
        /// <summary>
        /// When true and this form has a parent, the shadow is hosted as a child control of that
        /// parent instead of as an owned top-level window.
        /// </summary>
        private bool _IsSkinCanAddToMainParent = true;
        /// <summary>
        /// Only set here, to true, when IsSkinCanAddToMainParent is turned off; this class never
        /// sets it back to false.
        /// </summary>
        public bool IsUseScreenPoint = false;

        #endregion

        #region Public Constructors

        public GuiMain()
            : base()
        {
            InitializeComponent();
            SetStyles();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Takes over all painting, double-buffers it and repaints on every resize; UpdateStyles
        /// applies the flags to an already created window. AutoScaleMode None keeps the form from
        /// rescaling, so sizes stay in the pixels that are set.
        /// </summary>
        private void SetStyles()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            UpdateStyles();
            this.AutoScaleMode = AutoScaleMode.None;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Hidden from the designer, and any assigned value is ignored: the setter always writes
        /// None, so the form never gets a system border.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new FormBorderStyle FormBorderStyle
        {
            get
            {
                return base.FormBorderStyle;
            }
            set
            {
                base.FormBorderStyle = FormBorderStyle.None;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Makes the shadow share this form's parent, then raises it in the z-order. If this form
        /// has no parent, the shadow is only taken out of its old parent and is then brought to
        /// front.
        /// </summary>
        public void BringSkinToFront()
        {
            if (skin != null)
            {
                if (skin.Parent != this.Parent)
                {
                    if (skin.Parent != null)
                    {
                        skin.Parent.Controls.Remove(skin);
                    }
                    if (this.Parent != null)
                    {
                        this.Parent.Controls.Add(skin);
                    }
                }
                skin.BringToFront();
            }
        }


        #endregion

        #region Protected Methods

        /// <summary>
        /// 显示时，添加阴影，隐藏时移除阴影
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // When showing, the form fades in first (0x80000 is AW_BLEND, 0x20000 AW_ACTIVATE),
            // then raises the event, then creates or reshows the shadow once the form is visible.
            // When hiding, the shadow is hidden before the event and the form fades out with
            // AW_HIDE (0x10000).
            if (Visible)
            {
                if (!this.DesignMode)
                {
                    //以淡入的方式显示窗体，持续时间为150毫秒；
                    Win32.AnimateWindow(this.Handle, 150, 0x80000 | 0x20000);
                }
                base.OnVisibleChanged(e);

                CreateSkin();
            }
            else
            {

                if (skin != null) skin.Visible = false;
                base.OnVisibleChanged(e);

                //以淡出的方式隐藏窗体，持续时间为150毫秒；
                Win32.AnimateWindow(this.Handle, 150, 0x80000 | 0x10000);
            }
        }

        /// <summary>
        /// 创建窗体阴影
        /// </summary>
        private void CreateSkin()
        {
            // The first visible call creates the shadow; later calls only move it back beside the
            // form and show it again.
            if (_IsShowSkin)
            {
                if (!this.DesignMode && skin == null)
                {
                    skin = new SkinForm(this);

                    // With a parent and hosting allowed, the shadow becomes a non-top-level child
                    // control of that parent, placed above its siblings. Otherwise Show(this)
                    // makes it a top-level window owned by this form.
                    if (this.Parent!=null && IsSkinCanAddToMainParent )
                    {
                        skin.TopLevel = false;
                        this.Parent.Controls.Add(skin);
                        skin.BringToFront();
                        skin.Show();

                        // Changing ClientSize raises OnSizeChanged, which rebuilds the rounded
                        // region for the new size.
                        this.ClientSize = new Size(this.Width + 1, this.Height + 1);//使窗体差生投影效果
                     }
                     else
                     {
                        skin.Show(this);
                    }
                }
                else
                {
                    if (skin != null)
                    {
                        // Re-parenting happens only when hosting in the parent is allowed, so an
                        // owned top-level shadow is just made visible and raised.
                        if (skin.Parent != this.Parent && IsSkinCanAddToMainParent)
                        {
                            if (skin.Parent != null)
                            {
                                skin.Parent.Controls.Remove(skin);
                            }
                            if (this.Parent != null)
                            {
                                this.Parent.Controls.Add(skin);
                            }
                        }
                        skin.Visible = true;
                        skin.BringToFront();
                    }
                }

            }
        }

        /// <summary>
        /// 关闭窗体时，移除阴影
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // The base call runs Closing handlers first; if one cancels, the form stays open and
            // the shadow is kept.
            base.OnClosing(e);
            if (e.Cancel) return;

            // The shadow is taken down first, and only then does the form fade out with AW_BLEND |
            // AW_HIDE.
            if (skin != null)
            {
                if (skin.Parent != null)
                {
                    skin.Parent.Controls.Remove(skin);
                }
                skin.Close();


            }
            //以淡出的方式关闭窗体，持续时间为150毫秒；
            Win32.AnimateWindow(this.Handle, 150, 0x80000 | 0x10000);
        }

        /// <summary>
        /// 保证窗体创建时具有圆角
        /// </summary>
        protected override void OnCreateControl()
        {
            // Sets the rounded region, then at once replaces it with the radius-1 region from
            // SetWindowRegion, which Load applies again; the radius-6 shape comes back on the next
            // size change.
            base.OnCreateControl();
            SetReion();
            SetWindowRegion();
        }

        /// <summary>
        /// 处理窗体大小变化后具有圆角且平滑
        /// </summary>
        private void SetReion()
        {
            // Builds a path with corner value 6 over the whole form. It then widens the path by
            // the outline of the one-pixel white pen and unions that band into the region, so the
            // region reaches slightly past the path edge.
            using (GraphicsPath path = GraphicsPathHelper.CreatePath(new Rectangle(Point.Empty, Size), 6, RoundStyle.All, true))
            {
                Region region = new Region(path);

                path.Widen(Pens.White);
                region.Union(path);

                this.Region = region;
            }
        }

        /// <summary>
        /// Rebuilds the region on every resize so the corners follow the new size.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            SetReion();
        }

        /// <summary>
        /// 处理窗口拉伸向、全屏后,且解决拉伸时“闪屏问题”
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // WM_NCHITTEST: the base computes its default result first, then a resize code
                // overrides it when the cursor is within 5 px of an edge.
                case 0x0084:
                    base.WndProc(ref m);
                    // lParam holds screen coordinates, X in the low 16 bits and Y in the next 16.
                    // The short casts keep negative values from monitors left of or above the
                    // primary one. Example: lParam 0x00C80064 gives (100, 200).
                    Point vPoint = new Point((short)(m.LParam.ToInt64() & 0xFFFF), (short)(m.LParam.ToInt64() >> 16 & 0xFFFF));
                    vPoint = PointToClient(vPoint);
                    // Example with ClientSize 284 x 262: client point (280, 3) has X >= 279 and Y
                    // <= 5, so the result is HTTOPRIGHT. Point (100, 100) falls in no band and
                    // keeps the base result.
                    if (vPoint.X <= 5)
                    {
                        if (vPoint.Y <= 5)
                            m.Result = (IntPtr)HTTOPLEFT;
                        else if (vPoint.Y >= ClientSize.Height - 5)
                            m.Result = (IntPtr)HTBOTTOMLEFT;
                        else
                            m.Result = (IntPtr)HTLEFT;
                    }
                    else if (vPoint.X >= ClientSize.Width - 5)
                    {
                        if (vPoint.Y <= 5)
                            m.Result = (IntPtr)HTTOPRIGHT;
                        else if (vPoint.Y >= ClientSize.Height - 5)
                            m.Result = (IntPtr)HTBOTTOMRIGHT;
                        else
                            m.Result = (IntPtr)HTRIGHT;
                    }
                    else if (vPoint.Y <= 5)
                    {
                        m.Result = (IntPtr)HTTOP;
                    }
                    else if (vPoint.Y >= ClientSize.Height - 5)
                    {
                        m.Result = (IntPtr)HTBOTTOM;
                    }
                    break;
                // WM_LBUTTONDOWN is rewritten as WM_NCLBUTTONDOWN (0x00A1) with wParam 2
                // (HTCAPTION), so a left press anywhere in the client area reaches the base as a
                // caption press and drags the window.
                case 0x0201:
                    m.Msg = 0x00A1;
                    m.LParam = IntPtr.Zero;
                    m.WParam = new IntPtr(2);
                    base.WndProc(ref m);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // WS_MINIMIZEBOX is added on top of the base style each time the window's creation
                // parameters are read.
                createParams.Style = createParams.Style | 0x00020000;//添加最小化框样式；
                return createParams;
            }
        }
        #endregion Overridden


        /// <summary>
        /// Load handler wired in InitializeComponent; it applies the radius-1 region again once the
        /// form has loaded.
        /// </summary>
        private void SkinMain_Load(object sender, EventArgs e)
        {
            SetWindowRegion();
        }

        /// <summary>
        /// 获取圆角矩形路径
        /// </summary>
        /// <param name="rect">窗体区域</param>
        /// <param name="radius">圆角半径</param>
        /// <returns>路径</returns>
        GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // The radius argument is used as the width and height of each arc box, so each corner
            // arc has half that radius. Example: a 284 x 262 rect at the origin with radius 1 puts
            // the arc boxes at (0,0), (283,0), (283,261) and (0,261).
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();

            // 左上角  
            path.AddArc(arcRect, 180, 90);

            // 右上角  
            arcRect.X = rect.Right - diameter;
            path.AddArc(arcRect, 270, 90);

            // 右下角  
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);

            // 左下角  
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);

            path.CloseFigure();//闭合曲线
            return path;
        }

        /// <summary>
        /// 设置窗口区域
        /// </summary>
        void SetWindowRegion()
        {
            // Corner value 1 gives an almost square outline; this region stays until the next size
            // change runs SetReion.
            GraphicsPath FormPath = new GraphicsPath();
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            FormPath = GetRoundedRectPath(rect, 1);
            this.Region = new Region(FormPath);
        }

        /// <summary>
        /// Setting the value calls CreateSkin at once: true creates or reshows the shadow, while
        /// false leaves an existing shadow as it is.
        /// </summary>
        public bool IsShowSkin
        {
            get
            {
                return _IsShowSkin;
            }
            set
            {
                _IsShowSkin = value;
                CreateSkin();
            }
        }

        public bool IsSkinCanAddToMainParent
        {
            get
            {
                return _IsSkinCanAddToMainParent;
            }
            set
            {
                // Turning hosting off also sets IsUseScreenPoint, and turning it back on leaves
                // that flag true; the new value affects only later CreateSkin calls.
                if (value == false)
                {
                    IsUseScreenPoint = true;
                }
                _IsSkinCanAddToMainParent = value;
            }
        }

        /// <summary>
        /// Designer setup: borderless, a 284 x 262 client area, and Load wired to SkinMain_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SkinMain";
            this.Text = "SkinMain";
            this.Load += new System.EventHandler(this.SkinMain_Load);
            this.ResumeLayout(false);
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
