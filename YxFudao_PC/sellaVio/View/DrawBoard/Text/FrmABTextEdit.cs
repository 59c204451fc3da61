/*
 * A borderless, half-opaque floating text-entry window for the drawing board: the user types text,
 * and pressing Enter grabs the screen pixels under the text box as a bitmap, wraps it in an
 * InsertImageMeta and passes it to EnterClickedHandleCallBack subscribers before the window
 * closes. WndProc turns pointer hits near the edges into resize zones and clicks elsewhere on the
 * form into caption drags, and the top panel starts a system move. LocationChanged pulls the
 * window back inside visualRect after every move, so subscribers must set visualRect before the
 * window is dragged.
 */
using sellaVio.Class.Drawing;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using YxFudao_PC.View;

namespace sellaVio.View.DrawBoard.Text
{
    public partial class FrmABTextEdit : Form
    {
        #region 定义编辑事件处理
        /// <summary>
        /// Raised at most once per Enter press, with the captured image; the raise is skipped when
        /// nobody has subscribed.
        /// </summary>
        public event EnterClickedHandle EnterClickedHandleCallBack;
        public delegate void EnterClickedHandle(InsertImageMeta imagemeta);
        #endregion

        #region 屏蔽文本框内滑动对窗口的影响
        /// <summary>
        /// The system-message constants below feed SendMessage in panel_skinTxtBox_MouseDown.
        /// </summary>
        public const int WM_SYSCOMMAND = 274;//用于拖动窗体的系统消息
        public const int SC_MOVE = 61456;
        public const int HTCAPTION = 2;
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        #region 文本框窗体拖动缩放
        /// <summary>
        /// Hit-test codes returned from WndProc; they equal the Win32 HTLEFT…HTBOTTOMRIGHT values,
        /// which makes Windows resize this borderless window. HTTOP (12) is also reused as the text
        /// box's 12-pixel inset when capturing.
        /// </summary>
        private const int Guying_HTLEFT = 10;
        private const int Guying_HTRIGHT = 11;
        private const int Guying_HTTOP = 12;
        private const int Guying_HTTOPLEFT = 13;
        private const int Guying_HTTOPRIGHT = 14;
        private const int Guying_HTBOTTOM = 15;
        private const int Guying_HTBOTTOMLEFT = 16;
        private const int Guying_HTBOTTOMRIGHT = 17;
        #endregion

        #endregion

        private const int MAXBYTECOUNT = 300;
        private const int cGrip = 16;
        private const int cCaption = 1;
        private Font textfont = new Font("Microsoft YaHei UI", 16, FontStyle.Regular, GraphicsUnit.Pixel);
        public string textEditContent = "";
        public SizeF txtContentSize = new SizeF(0, 0);
        private Brush textbrush = new SolidBrush(Color.FromArgb(153, 153, 153));
        /// <summary>
        /// Bounds the window is clamped to in LocationChanged; it starts as 500×500 at the origin
        /// until a caller replaces it.
        /// </summary>
        public Rectangle visualRect = new Rectangle(0, 0, 500, 500);
        
        public FrmABTextEdit()
        {
            InitializeComponent();
            //去掉窗体边框
            base.FormBorderStyle = FormBorderStyle.None;
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Styles are applied before InitializeComponent, and the caller's colour and font then
        /// override the designer's text box settings.
        /// </summary>
        public FrmABTextEdit(Color txtColor,Font txtFont)
        {
            this.SetStyle(ControlStyles.UserPaint, true);//使控件支持透明
            this.SetStyle(ControlStyles.ResizeRedraw |         //更改大小重绘
                ControlStyles.AllPaintingInWmPaint |            //绘制消息到此控件
                ControlStyles.DoubleBuffer |                    //双缓冲
                ControlStyles.OptimizedDoubleBuffer |           //优化双缓冲
                ControlStyles.Selectable, true);                //可被选择
            this.UpdateStyles();//刷新
            InitializeComponent();//初始化组件

            this.skinTextBox.ForeColor = txtColor;
            this.skinTextBox.Font = txtFont;
        }

        public void SetFrmTextLocation(Point pt)
        {
            Location = pt;
        }

        public Image ReSetTextBoxBackImg()
        {
            // With the designer size 400×150, the bitmap is 376×126, the same size as the text box
            // that sits 12 pixels in from each edge.
            Size size = new Size(Width, Height);
            Image bp = new Bitmap(size.Width - 24, size.Height - 24);
            Graphics g = Graphics.FromImage(bp);//创建画笔
            g.Clear(Color.White);//用白色进行清除
            // Copies the live screen under the text box, so whatever is visible through the
            // semi-transparent window ends up in the image.
            g.CopyFromScreen(new Point(Location.X + Guying_HTTOP, Location.Y + Guying_HTTOP), Point.Empty, new Size(skinTextBox.Width, skinTextBox.Height));//图像复制
            g.SmoothingMode = SmoothingMode.AntiAlias;
            return bp;
        }
        
        protected override void OnPaint(PaintEventArgs e)
        {
            #region 绘制控件缩放图标
            //绘制控件缩放图标
            Size size = base.ClientSize;
            // A 16×16 grip in the bottom-right corner of the client area.
            Rectangle rectangle = new Rectangle(size.Width - 16, base.ClientSize.Height - 16, 16, 16);//rectangle，矩形，矩形实例是指这样一种对象：他有自己的宽、高，能在某个二维平台上标出自己的位置，通常更多的是用来表明自己的边界。
            ControlPaint.DrawSizeGrip(e.Graphics, this.BackColor, rectangle);//绘制缩放图标
            #endregion

            rectangle = new Rectangle(0, 0, ClientSize.Width, 1);
            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(29, 173, 246)), rectangle);//标题栏

            rectangle = new Rectangle(0, 0, this.Width, this.Height);
            // A 3-pixel border in the same blue on all four sides.
            ControlPaint.DrawBorder(e.Graphics, rectangle, Color.FromArgb(29, 173, 246), 3, ButtonBorderStyle.Solid,
                    Color.FromArgb(29, 173, 246), 3, ButtonBorderStyle.Solid,
                    Color.FromArgb(29, 173, 246), 3, ButtonBorderStyle.Solid,
                    Color.FromArgb(29, 173, 246), 3, ButtonBorderStyle.Solid);//绘制边框
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // The base call runs first so the default result stays for the interior; only
                // points within 5 pixels of an edge get a resize code.
                case 0x84: //WM_NCHITTEST
                    base.WndProc(ref m);
                    // LParam holds screen coordinates; the short casts keep negative positions on
                    // monitors left of or above the primary one.
                    Point vPoint = new Point((short)((int)m.LParam & 0xFFFF), (short)((int)m.LParam >> 16 & 0xFFFF));
                    vPoint = PointToClient(vPoint);
                    if (vPoint.X <= 5)
                    {
                        if (vPoint.Y <= 5)
                        {
                            m.Result = (IntPtr)Guying_HTTOPLEFT;
                            Cursor = Cursors.SizeAll;
                        }
                        else if (vPoint.Y >= (ClientSize.Height - 5))
                        {
                            m.Result = (IntPtr)Guying_HTBOTTOMLEFT;
                        }
                        else m.Result = (IntPtr)Guying_HTLEFT;
                    }
                    else if (vPoint.X >= (ClientSize.Width - 5))
                    {
                        if (vPoint.Y <= 5)
                        {
                            m.Result = (IntPtr)Guying_HTTOPRIGHT;
                            Cursor = Cursors.SizeAll;
                        }
                        else if (vPoint.Y >= (ClientSize.Height - 5))
                        {
                            m.Result = (IntPtr)Guying_HTBOTTOMRIGHT;
                        }
                        else m.Result = (IntPtr)Guying_HTRIGHT;
                    }
                    else if (vPoint.Y <= 5)
                    {
                        m.Result = (IntPtr)Guying_HTTOP;
                    }
                    else if (vPoint.Y >= (ClientSize.Height - 5))
                    {
                        m.Result = (IntPtr)Guying_HTBOTTOM;
                    }
                    break;
                // A left click on the form itself is re-sent as a non-client click on the caption,
                // so dragging anywhere outside the child controls moves the window.
                case 0x0201: //WM_LBUTTONDOWN
                    //设置HTCAPTION是为了让窗口响应鼠标的移动
                    m.Msg = 0xA1; //WM_NCLBUTTONDOWN
                    m.LParam = IntPtr.Zero;
                    m.WParam = new IntPtr(HTCAPTION);
                    base.WndProc(ref m);
                    return;
                default:
                    base.WndProc(ref m);
                    break;


            }
        }

        void skinTextBox_TextChanged(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            //校验文本框内字数
            this.textEditContent = skinTextBox.Text;

            // Reaching 150 trimmed characters only shows a two-second warning toast and skips the
            // console log; the text already stored in textEditContent is kept.
            if (textEditContent.Trim().Length >= 150)
            {
                ToastShowControl.ShowToast(YxFudao_PC.View.ToastType.Warning, "已超过限制字数150字！", this, YxFudao_PC.View.ShowLocation.CenterParent, 2);
                return;
            }

            Console.WriteLine(String.Format("文本编辑内容为：{0}", textEditContent));
        }

        private void skinTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter; other keys go to the text box as normal typing.
            if (e.KeyValue == 13)//回车编辑确认
            {
                Console.WriteLine("编辑确认，按下了Enter键...");
                #region 将文本框截图，并发送图片下笔事件
                Image bp = this.ReSetTextBoxBackImg();
                // Uses the same 12-pixel offset and size as the capture, so the target rectangle
                // covers exactly the captured area.
                Rectangle rect = new Rectangle(Location.X + Guying_HTTOP, Location.Y + Guying_HTTOP, bp.Width, bp.Height);

                InsertImageMeta imagemeta = new InsertImageMeta() {
                    srcImg = bp, targetRect = rect, imgType = InsertImageType.RGB,
                    scaleX = 0, scaleY = 0, pointyType = PointYType.AllPage,
                    positionType = InsertImagePositionType.StartPoint, imgShowType = SyncImageShowType.shape };
                if (EnterClickedHandleCallBack != null)
                {
                    EnterClickedHandleCallBack(imagemeta);
                }
                #endregion
                // Subscribers run before Close, while the form and its controls still exist.
                this.Close();
            }
        }

        private void panel_skinTxtBox_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // 0xF012 is SC_MOVE (0xF010) plus HTCAPTION (2), which tells Windows to start a move
            // with the mouse after the capture is released.
            SendMessage(this.Handle, WM_SYSCOMMAND, 0xF012, 0);
        }

        private void FrmABTextEdit_LocationChanged(object sender, EventArgs e)
        {
            // When the form has a parent, Location is relative to it, so it is converted to screen
            // coordinates before comparing with visualRect.
            Point location = this.Location;
            //当窗口为子窗口时父窗口指针不为空
            if (this.Parent != null)
                //转换坐标值（设置值相对于父窗口的位置）
                location = this.Parent.PointToScreen(location);

            // Setting Location again raises this handler once more; the final assignment only
            // happens on a change, so the second pass finds nothing to move and stops.
            Point screenLocation = location;
            // Example: with visualRect 0,0,500,500, a 400-wide window at X 150 has its right edge
            // at 550 > 500, so X becomes 100.
            if (location.X < visualRect.Left)
                screenLocation.X = visualRect.Left;
            if (location.Y < visualRect.Top)
                screenLocation.Y = visualRect.Y;
            if (location.X + this.Width > visualRect.Right)
                screenLocation.X = visualRect.Right - this.Width;
            // The bottom and right checks run after the top and left ones, so a window taller or
            // wider than visualRect ends up aligned to the bottom or right edge.
            if (location.Y + this.Height > visualRect.Bottom)
                screenLocation.Y = visualRect.Bottom - this.Height;

            //窗口为子窗口时设置子窗口的坐标值相对于父窗口的位置
            if (this.Parent != null)
                screenLocation = this.Parent.PointToClient(screenLocation);

            //窗口实际坐标值发生变化时，移动窗口
            if (this.Location.X != screenLocation.X || this.Location.Y != screenLocation.Y)
                this.Location = screenLocation;
        }
    }
}
