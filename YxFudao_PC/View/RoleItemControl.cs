/*
 * A rounded, square menu tile that shows an image above a text label. A click on the image, the
 * label or the tile all ends in the tile's Click event, and that handler raises OnClickedHandle.
 * Property setters store the value and invalidate. OnPaint then draws the border, using the theme
 * colour while bMouseIn is set and grey otherwise, and copies the image, text and positions into
 * the two child controls. OnSizeChanged keeps the tile square by comparing each new size with the
 * size recorded before it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace YxFudao_PC.View
{
    /// <summary>
    /// 角色菜单栏目
    /// </summary>
    internal class RoleItemControl : Control
    {
        #region 自定义事件
        /// <summary>
        /// 定义按钮点击事件
        /// </summary>
        public delegate void ItemOnClickedHandle();
        /// <summary>
        /// 定义按钮点击事件的实例
        /// </summary>
        public event ItemOnClickedHandle OnClickedHandle;
        #endregion

        #region 按键
        private System.Windows.Forms.PictureBox itemPicBox;
        private System.Windows.Forms.Label itemName;
        private Color _focusColor;
        private int _borderwidth;
        private Color _bordercolor;
        private int _bordertransparent;//边框透明效果
        
        #endregion

        #region Propertys
        /// <summary>
        /// Chooses the border colour in OnPaint. MouseEnter and Click on the tile set it, and
        /// MouseLeave on the tile clears it.
        /// </summary>
        public bool bMouseIn = false;
        public bool bMouseDown = false;
        /// <summary>
        /// Corner radius in pixels. Each corner arc is drawn inside a square of 2 * cRadius.
        /// </summary>
        int cRadius = 6;
        public Size ctlSize = new Size(66, 66);
        public Point picboxItemLocation = new Point(21, 10);
        public Point lblNameLocation = new Point(8, 55);
        public Color txtForeColor = Color.FromArgb(255, 163, 174, 185);
        public Font txtFont = new Font("Microsoft YaHei UI", 11, FontStyle.Regular, GraphicsUnit.Pixel);
        /// <summary>
        /// InitializeComponent reads this field, so its starting image is the one the picture box
        /// shows right after construction.
        /// </summary>
        private Image itemImage = Properties.Resources.联系班主任;
        /// <summary>
        /// OnPaint copies this into the label text, so the label's constructor text is replaced at
        /// the first paint by this empty string unless ItemName is set first.
        /// </summary>
        public string lblName = "";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The DefaultValue attribute only guides the designer. The field itself starts as the
        /// default Color value.
        /// </summary>
        [DefaultValue(typeof(Color), "Orange")]
        [Category("Appearance")]
        [Browsable(true)]
        public Color FocusColor
        {
            get { return _focusColor; }
            set { _focusColor = value; }
        }


        /// <summary>
        /// Redeclared only to attach designer attributes. Both the getter and the setter pass
        /// straight through to Control.ForeColor.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(typeof(Color), "White")]
        [Category("Appearance")]
        public new Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; }
        }

        /// <summary>
        /// The designer default of 4 does not initialise the field, so it holds 0 until it is set.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(4)]
        [Description("按钮边框大小")]
        [Browsable(true)]
        public int BorderWidth
        {
            get
            {
                return _borderwidth;
            }
            set
            {
                _borderwidth = value;
            }
        }

        [Browsable(true)]
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "Black")]
        [Description("按钮边框颜色")]
        public Color BorderColor
        {
            get
            {
                return _bordercolor;
            }
            set
            {
                _bordercolor = value;
            }
        }
        
        /// <summary>
        /// The setter stores any int as given. The 0-255 range is stated only in the description.
        /// </summary>
        [Browsable(true)]
        [Description("设置边框透明度：0-255")]
        [Category("Appearance")]
        [DefaultValue(200)]
        public int BorderTransparent
        {
            get { return _bordertransparent; }
            set { _bordertransparent = value; }
        }

        /// <summary>
        /// The setter invalidates, so OnPaint rebuilds the corner arcs with the new value. For
        /// example, a radius of 6 gives 12 by 12 arc squares.
        /// </summary>
        public int Radius
        {
            get
            {
                return cRadius;
            }
            set
            {
                cRadius = value;
                Invalidate();
            }
        }
        public Size ControlSize
        {
            get
            {
                return ctlSize;
            }
            set
            {
                ctlSize = value;
                Invalidate();
            }
        }
        /// <summary>
        /// Takes effect when OnPaint copies it into itemPicBox.Location. The same holds for
        /// LblNameLocation, ItemImage and ItemName.
        /// </summary>
        public Point PicboxItemLocation
        {
            get
            {
                return picboxItemLocation;
            }
            set
            {
                picboxItemLocation = value;
                Invalidate();
            }
        }
        public Point LblNameLocation
        {
            get
            {
                return lblNameLocation;
            }
            set
            {
                lblNameLocation = value;
                Invalidate();
            }
        }
        public Color TextForeColor
        {
            get { return txtForeColor; }
            set
            {
                txtForeColor = value;
                Invalidate();
            }
        }
        public Font TextFont
        {
            get { return txtFont; }
            set
            {
                txtFont = value;
                Invalidate();
            }
        }
        public Image ItemImage
        {
            get { return itemImage; }
            set
            {
                itemImage = value;
                Invalidate();
            }
        }
        public string ItemName
        {
            get { return lblName; }
            set
            {
                lblName = value;
                Invalidate();
            }
        }

        #endregion

        #region 初始化容器
        public RoleItemControl()
        {
            // Instance field initialisers run before this body, so InitializeComponent already
            // sees itemImage, the locations, the font and the colour defaults.
            InitializeComponent();
            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer together make OnPaint draw
            // into a double buffer. ResizeRedraw repaints the border after every resize.
            SetStyle(ControlStyles.ContainerControl | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable
               | ControlStyles.AllPaintingInWmPaint
               | ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.Opaque, false);
            // Applies the style bits set above to a window handle that already exists.
            this.UpdateStyles();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The container is created empty. The picture box and label are in Controls, and
                // the base Dispose disposes child controls.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 初始化控件
        /// <summary>
        /// 初始化图片和标签
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.components = new System.ComponentModel.Container();
            this.itemPicBox = new System.Windows.Forms.PictureBox();
            this.itemName = new System.Windows.Forms.Label();

            this.itemPicBox.BackgroundImageLayout = ImageLayout.Stretch;
            this.itemPicBox.Image = itemImage;
            this.itemPicBox.Location = PicboxItemLocation;
            this.itemPicBox.Name = "pictureBoxItem";
            this.itemPicBox.Click += new System.EventHandler(this.itemPicBox_Click);
            this.itemPicBox.MouseEnter += new System.EventHandler(this.itemPicBox_MouseEnter);
            this.itemPicBox.MouseLeave += new System.EventHandler(this.itemPicBox_MouseLeave);
            this.itemPicBox.Size = new System.Drawing.Size(36, 32);
            this.itemPicBox.TabIndex = 12;
            this.itemPicBox.TabStop = false;

            // 
            // itemName
            // 
            this.itemName.BackColor = System.Drawing.Color.Transparent;
            this.itemName.Font = this.TextFont;
            this.itemName.ForeColor = TextForeColor;
            this.itemName.Location = this.LblNameLocation;
            this.itemName.Name = "label1";
            this.itemName.Click += new System.EventHandler(this.itemName_Click);
            this.itemName.MouseEnter += new System.EventHandler(this.itemName_MouseEnter);
            this.itemName.MouseLeave += new System.EventHandler(this.itemName_MouseLeave);
            this.itemName.Size = new System.Drawing.Size(135, 20);
            this.itemName.TabIndex = 0;
            this.itemName.Text = "联系教务";

            this.BackColor = System.Drawing.Color.White;

            this.Controls.Add(this.itemPicBox);
            this.Controls.Add(this.itemName);
            this.Name = "roleItem";
            this.Size = new System.Drawing.Size(66, 66);


            this.MouseEnter += new System.EventHandler(this.RoleItemControl_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.RoleItemControl_MouseLeave);
            this.Click += new System.EventHandler(this.RoleItemControl_Click);
        }

        #endregion

        #region UI按钮动作

        /// <summary>
        /// 图片点击事件
        /// </summary>
        private void itemPicBox_Click(object sender, EventArgs e)
        {
            // OnClick raises this control's Click event with the control itself as sender.
            // RoleItemControl_Click handles that event, so a click on the picture raises
            // OnClickedHandle just as a click on the tile does.
            this.OnClick(e);
        }

        /// <summary>
        /// 图片鼠标进入时间
        /// </summary>
        private void itemPicBox_MouseEnter(object sender, EventArgs e)
        {
            this.OnEnter(e);
        }
        /// <summary>
        /// 图片鼠标离别时间
        /// </summary>
        private void itemPicBox_MouseLeave(object sender, EventArgs e)
        {
            this.OnLeave(e);
        }
        /// <summary>
        /// 鼠标弹开
        /// </summary>
        private void RoleItemControl_MouseUp(object sender, MouseEventArgs e)
        {
            bMouseDown = false;
        }
        /// <summary>
        /// 鼠标按下
        /// </summary>
        private void RoleItemControl_MouseDown(object sender, MouseEventArgs e)
        {
            bMouseDown = true;
        }
        #endregion

        #region 标签点击
        /// <summary>
        /// 点击标签
        /// </summary>
        private void itemName_Click(object sender, System.EventArgs e)
        {
            // Label clicks reach OnClickedHandle by the same route as picture clicks.
            this.OnClick(e);
        }
        /// <summary>
        /// 鼠标进入标签
        /// </summary>
        private void itemName_MouseEnter(object sender, System.EventArgs e)
        {
            this.OnEnter(e);
        }
        /// <summary>
        /// 鼠标离开标签
        /// </summary>
        private void itemName_MouseLeave(object sender, System.EventArgs e)
        {
            this.OnLeave(e);
        }



        #endregion

        #region 鼠标动作
        /// <summary>
        /// 鼠标在文字上滑动
        /// </summary>
        private void RoleItemControl_MouseHover(object sender, EventArgs e)
        {
            bMouseIn = true;
        }
        /// <summary>
        /// 鼠标离开文字
        /// </summary>
        private void RoleItemControl_MouseLeave(object sender, EventArgs e)
        {
            // Clearing the flag does not invalidate, so the border changes colour only at the next
            // repaint.
            bMouseIn = false;
        }
        /// <summary>
        /// 鼠标进入文字时间
        /// </summary>
        private void RoleItemControl_MouseEnter(object sender, EventArgs e)
        {
            bMouseIn = true;
        }
        /// <summary>
        /// 文字点击
        /// </summary>
        private void RoleItemControl_Click(object sender, EventArgs e)
        {
            // Clicks forwarded through OnClick carry this control as sender, so they pass this
            // check.
            if (sender == null) return;

            //捕获点击事件的句柄，如果不为空，调用该方法
            if (OnClickedHandle != null)
            {
                // Subscribers run synchronously, before bMouseIn is set below.
                OnClickedHandle();
            }

            bMouseIn = true;
        }
        /// <summary>
        ///  设置bMouseDown的状态
        /// </summary>
        /// <param name="bDown"></param>
        public void SetMouseStatus(bool bDown)
        {
            // Neither this setter nor SetMouseEnterStatus repaints. The border shows the new state
            // only after the next paint.
            bMouseDown = bDown;
        }
        /// <summary>
        ///  设置bMouseIn的状态
        /// </summary>
        /// <param name="bIn"></param>
        public void SetMouseEnterStatus(bool bIn)
        {
            this.bMouseIn = bIn;
        }
        #endregion

        #region 创建拉伸效果
        /// <summary>
        /// 拉伸大小
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            // The size at handle creation becomes the baseline for OnSizeChanged. Before that,
            // lastWidth and lastHeight are 0, so any earlier resize counts as growth.
            lastWidth = this.Width;
            lastHeight = this.Height;
            lastLocation = this.Location;
            base.OnHandleCreated(e);
        }
        
        /// <summary>
        /// 判读方向调整大小
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            // Setting Width and Height below raises SizeChanged again. The flag makes those nested
            // calls return without doing anything, so the base handler and the SizeChanged event
            // run once for each outer change.
            if (isSizeChangeAble)
            {
                isSizeChangeAble = false;
                // If either side shrank, both sides are set to the smaller side. Starting from
                // 66x66, a new size of 66x50 becomes 50x50.
                if (Width < lastWidth || Height < lastHeight)
                {
                    Width = Math.Min(Width, Height);
                    Height = Math.Min(Width, Height);
                }
                // If either side grew, both sides are set to the larger side. Starting from 66x66,
                // 80x66 becomes 80x80. A mixed change such as 50x80 is first cut to 50x50 above,
                // and this check then finds no growth.
                if (Width > lastWidth || Height > lastHeight)
                {
                    Width = Math.Max(Width, Height);
                    Height = Math.Max(Width, Height);
                }

                // The square size that results becomes the baseline for the next comparison.
                lastWidth = this.Width;
                lastHeight = this.Height;

                base.OnSizeChanged(e);
                isSizeChangeAble = true;
            }
        }

        //是否可调整大小
        private bool isSizeChangeAble = true;

        /// <summary>
        /// 记录上一次大小值
        /// </summary>
        private int lastWidth = 0;

        /// <summary>
        /// 记录上一次高度值
        /// </summary>
        private int lastHeight = 0;

        /// <summary>
        /// 记录上一次坐标值
        /// </summary>
        private Point lastLocation = Point.Empty;
        #endregion

        #region 绘制
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            int penwdith = 1;
            // Width and height are reduced by the 1 px pen width so the right and bottom strokes
            // stay inside the client area. At 66x66, the path spans 0 to 65 on each axis.
            Rectangle rect = new Rectangle(0, 0, this.Width - penwdith, this.Height - penwdith);
            GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();

            gp.StartFigure();
            // The arcs run clockwise from the top-left corner (180°) through the top-right (270°),
            // bottom-right (0°) and bottom-left (90°). Straight lines join the arc ends into one
            // closed rounded rectangle.
            gp.AddArc(new Rectangle(new Point(rect.X, rect.Y), new Size(2 * cRadius, 2 * cRadius)), 180, 90);
            gp.AddLine(new Point(rect.X + cRadius, rect.Y), new Point(rect.Right - cRadius, rect.Y));
            gp.AddArc(new Rectangle(new Point(rect.Right - 2 * cRadius, rect.Y), new Size(2 * cRadius, 2 * cRadius)), 270, 90);
            gp.AddLine(new Point(rect.Right, rect.Y + cRadius), new Point(rect.Right, rect.Bottom - cRadius));
            gp.AddArc(new Rectangle(new Point(rect.Right - 2 * cRadius, rect.Bottom - 2 * cRadius), new Size(2 * cRadius, 2 * cRadius)), 0, 90);
            gp.AddLine(new Point(rect.Right - cRadius, rect.Bottom), new Point(rect.X + cRadius, rect.Bottom));
            gp.AddArc(new Rectangle(new Point(rect.X, rect.Bottom - 2 * cRadius), new Size(2 * cRadius, 2 * cRadius)), 90, 90);
            gp.AddLine(new Point(rect.X, rect.Bottom - cRadius), new Point(rect.X, rect.Y + cRadius));
            gp.CloseFigure();

            // Only bMouseIn decides the colour, and the flag is read at paint time, not when it
            // changes.
            if (bMouseIn)
            {
                g.DrawPath(new System.Drawing.Pen(YxFudao_PC.UtilityHelper.UIThemeColor.MainUIColor, 1), gp);
            }
            else
            {
                g.DrawPath(new System.Drawing.Pen(System.Drawing.Color.FromArgb(255, 218, 221, 229), 1), gp);
            }
            // Paint is where image, name and positions changed through the properties reach the
            // child controls. The setters only invalidate, and they rely on this copy.
            itemPicBox.Image = ItemImage;
            itemPicBox.Location = PicboxItemLocation;
            itemName.Text = ItemName;
            itemName.Location = LblNameLocation;
        }
        #endregion
    }
}
