/*
 * Draws a custom scroll bar whose only part is a thumb; its length and offset come from a visible
 * length and a total content length. Dragging the thumb turns its offset into a scroll amount and
 * a position and sends both through ScrollEvent. RefreshScrollPostion goes the other way: it takes
 * a scroll amount and places the thumb. Nothing is placed until the control has a width and both
 * lengths are non-zero. The thumb colour switches while the pointer is over it, and the thumb can
 * have rounded corners.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace YxFudao_PC.ComponentV2.Common
{
    public partial class BaseScroll : UserControl
    {
        /// <summary>
        /// poistion 实际的滚动位置  scroll 容器滚动显示的位置
        /// </summary>
        public BaseScrollEventDlg ScrollEvent;
        private ScrollOrientation scrollOrientation;
        /// <summary>
        /// Visible length along the scroll direction; once both lengths are positive, it is never
        /// larger than containerOrientlong.
        /// </summary>
        private int displayOrientlong;
        /// <summary>
        /// Total content length along the scroll direction.
        /// </summary>
        private int containerOrientlong;
        private Color arrowColor;
        private Color barBackColor;
        private Color flowbuttonColor;
        /// <summary>
        /// Thumb rectangle; its length is the bar length times display over container.
        /// </summary>
        private Rectangle flowbuttonrect;
        private Boolean radius = false;
        private GraphicsPath radiusPaths = null;

        [Description("滚动条方向")]
        [Category("自定义属性")]
        public ScrollOrientation Orientation
        {
            get { return scrollOrientation; }
            set
            {
                scrollOrientation = value;
                refreshRect();
                this.Invalidate();
            }
        }

        [Description("容器滚动条方向显示区域宽度")]
        [Category("自定义属性")]
        public int DisplayOrientLong
        {
            get { return displayOrientlong; }
            set
            {
                // Zero clears both lengths, which turns thumb placement off until both are set
                // again.
                if (value == 0)
                {
                    displayOrientlong = 0;
                    containerOrientlong = 0;
                }
                else
                {
                    // A visible length above the current total is ignored without any error, so
                    // set the total first when both grow.
                    if (containerOrientlong > 0 && value > containerOrientlong) return;
                    displayOrientlong = value;
                    refreshRect();
                }
                this.Invalidate();
            }
        }

        [Description("容器滚动方向的空间宽度")]
        [Category("自定义属性")]
        public int ContainerOrientLong
        {
            get { return containerOrientlong; }
            set
            {
                if (value == 0)
                {
                    displayOrientlong = 0;
                    containerOrientlong = 0;
                }
                else
                {
                    // A total below the current visible length is ignored, so lower the visible
                    // length first when both shrink.
                    if (displayOrientlong > 0 && value < displayOrientlong) return;
                    containerOrientlong = value;
                    refreshRect();
                }
                this.Invalidate();
            }
        }

        public Color ArrowColor
        {
            get { return arrowColor; }
            set
            {
                arrowColor = value;
                this.Invalidate();
            }
        }

        public Color BarBackColor
        {
            get { return barBackColor; }
            set
            {
                barBackColor = value;
                this.BackColor = barBackColor;
            }
        }

        public Color FlowButtonColor
        {
            get { return flowbuttonColor; }
            set
            {
                flowbuttonColor = value;
                this.Invalidate();
            }
        }
        public Boolean Radius
        {
            get { return radius; }
            set
            {
                radius = value;
                // The cached path is dropped here; it is rebuilt on each paint while Radius is
                // true.
                if (radius == false) radiusPaths = null;
                this.Invalidate();
            }
        }

        bool flowbuttonhover = false;
        /// <summary>
        /// Offset of the grab point inside the thumb; (0,0) means no drag is in progress.
        /// </summary>
        Point flowbuttonpresspos = new Point(0, 0);
        /// <summary>
        /// Position last reported; it runs from 0 to the total length, because it is the scroll
        /// amount plus the visible length times the thumb fraction.
        /// </summary>
        int currentPostion = 0;
        int currentScroll = 0;
        int flowbuttonpadding = 0;
        /// <summary>
        /// Counts ScrollEvent calls made during drags; OnMouseClick only logs it.
        /// </summary>
        int mousecount = 0;
        public BaseScroll()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        protected override void OnLoad(EventArgs e)
        {
            refreshRect();
            base.OnLoad(e);
        }

        private void refreshRect()
        {
            // Returns early until the control has a width and both lengths are set; after that it
            // places the thumb again for the last scroll amount.
            if (this.Width == 0 || this.displayOrientlong == 0 || this.containerOrientlong == 0) return;
            RefreshScrollPostion(currentScroll);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
                // Any exception while painting the thumb is caught and discarded, so base painting
                // still runs.
                paintButtons(e.Graphics);
            }
            catch (System.Exception)
            {
            }

            base.OnPaint(e);
        }

        private void paintButtons(Graphics g)
        {
            Color btncolor = flowbuttonhover ? flowbuttonColor : arrowColor;
            using (Brush flowBrush = new SolidBrush(btncolor))
            {
                if (radius)
                {
                    // The value is passed as the arc box size, not as a radius. On an 8-pixel-wide
                    // vertical bar that gives 4-pixel arc boxes, which is 2-pixel corner radii.
                    int radiusLong = (this.scrollOrientation == ScrollOrientation.VerticalScroll) ? this.Width / 2 : this.Height / 2;
                    radiusPaths = GetRoundedRectPath(new Rectangle(flowbuttonrect.X, flowbuttonrect.Y, flowbuttonrect.Width, flowbuttonrect.Height), radiusLong);
                    g.FillPath(flowBrush, radiusPaths);                                        
                }
                else
                {
                    g.FillRectangle(flowBrush, flowbuttonrect);
                }
            }
        }

        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            // The corner arcs are drawn in square boxes of this size, so each corner's radius is
            // half of it.
            int diameter = radius;
            //在矩形的路径上创建直线和弧线组成的封闭图像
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
            path.CloseFigure();// 闭合曲线               
            return path;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            Console.WriteLine("mousecount:{0}", mousecount);
            base.OnMouseClick(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (flowbuttonrect.Contains(e.Location))
            {
                if (!flowbuttonhover)
                {
                    flowbuttonhover = true;
                    this.Invalidate();
                }
            }
            else
            {
                if (flowbuttonhover)
                {
                    flowbuttonhover = false;
                    this.Invalidate();
                }
            }
            // A drag only runs between a MouseDown on the thumb and the next MouseUp.
            if (flowbuttonpresspos.X > 0 || flowbuttonpresspos.Y > 0)
            {
                if (Orientation == ScrollOrientation.VerticalScroll)
                {
                    int top = e.Location.Y - flowbuttonpresspos.Y;
                    if (top < 0) top = 0;
                    // Keeps the thumb fully inside the bar.
                    if (top + flowbuttonrect.Height > this.Height) top = this.Height - flowbuttonrect.Height;
                    flowbuttonrect = new Rectangle(flowbuttonrect.X, top, flowbuttonrect.Width, flowbuttonrect.Height);
                }
                else
                {
                    int left = e.Location.X - flowbuttonpresspos.X;
                    if (left < 0) left = 0;
                    if (left + flowbuttonrect.Width > this.Width) left = this.Width - flowbuttonrect.Width;
                    flowbuttonrect = new Rectangle(left, flowbuttonrect.Y, flowbuttonrect.Width, flowbuttonrect.Height);
                }


                // The local currentScroll hides the field of the same name; the field is only
                // written through this.currentScroll.
                double printPostion = 0, currentScroll = 0;
                if (Orientation == ScrollOrientation.VerticalScroll)
                {
                    // The thumb fraction is its offset over the free track. On a 100-high bar with
                    // a 25-long thumb at top 37, the fraction is 37/75 ≈ 0.493. With lengths 200
                    // and 800, scroll = 600 × 0.493 ≈ 296 and position ≈ 296 + 200 × 0.493 ≈ 394.
                    double px = (this.Height - flowbuttonrect.Height) > 0 ? (double)flowbuttonrect.Top / (double)(this.Height - flowbuttonrect.Height) : 0;
                    currentScroll = (containerOrientlong - displayOrientlong) * px;
                    printPostion = currentScroll + (displayOrientlong) * px;
                }
                else
                {
                    double px = (this.Width - flowbuttonrect.Width) > 0 ? (double)flowbuttonrect.Left / (double)(this.Width - flowbuttonrect.Width) : 0;
                    currentScroll = (containerOrientlong - displayOrientlong) * px;
                    printPostion = currentScroll + (displayOrientlong) * px;
                }
                // ScrollEvent fires only when the whole-number position changes. Refresh repaints
                // at once so the thumb keeps up with the drag.
                if (currentPostion != (int)printPostion)
                {
                    currentPostion = (int)printPostion;
                    this.currentScroll = (int)currentScroll;
                    if (ScrollEvent != null)
                    {
                        mousecount++;
                        ScrollEvent.Invoke(currentPostion, this.currentScroll);
                    }
                    this.Refresh();
                }
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Places the thumb for a given scroll amount and returns the new position, or 0 when
        /// either length is unset.
        /// </summary>
        public int RefreshScrollPostion(int currentscroll)
        {
            currentScroll = currentscroll;
            if (displayOrientlong == 0 || containerOrientlong == 0) return 0;
            double px = 0;
            if (currentScroll > 0)
            {
                // With lengths 200 and 800 and a scroll of 300, px = 300/600 = 0.5 and the
                // position is 300 + 200 × 0.5 = 400.
                px = (double)currentScroll / (double)(containerOrientlong - displayOrientlong);
                currentPostion = (int)(currentScroll + (displayOrientlong) * px);
            }
            else
            {
                currentPostion = 0;
            }
            if (Orientation == ScrollOrientation.VerticalScroll)
            {
                int left = flowbuttonrect.X;
                // The integer division happens before px is applied. On a 100-high bar, the thumb
                // is 100 × 200/800 = 25 long and its top is 0.5 × (100 − 25) = 37.
                int top = (int)(px * (this.Height - this.Height * displayOrientlong / containerOrientlong));
                int w = this.Height * displayOrientlong / containerOrientlong;
                int h = this.Width - flowbuttonpadding * 2;
                // The rectangle's width is the bar thickness minus padding and its height is the
                // thumb length; the names h and w are swapped.
                flowbuttonrect = new Rectangle(left, top, h, w);
            }
            else
            {
                int left = (int)(px * (this.Width - this.Width * displayOrientlong / containerOrientlong));
                int top = flowbuttonrect.Y;
                int h = this.Width * displayOrientlong / containerOrientlong;
                int w = this.Height - flowbuttonpadding * 2;
                // The thumb's width is its length along the bar and its height is the bar
                // thickness minus padding.
                flowbuttonrect = new Rectangle(left, top, h, w);
            }
            this.Invalidate();
            return currentPostion;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            if (flowbuttonhover)
            {
                flowbuttonhover = false;
                this.Invalidate();
            }
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Pressing the track outside the thumb does not start a drag.
            if (flowbuttonrect.Contains(e.Location))
            {
                flowbuttonpresspos = new Point(e.Location.X - flowbuttonrect.X, e.Location.Y - flowbuttonrect.Y);
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Any button release ends the drag.
            flowbuttonpresspos = new Point(0, 0);
            base.OnMouseUp(e);
        }
    }
}
