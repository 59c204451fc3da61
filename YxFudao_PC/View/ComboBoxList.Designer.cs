using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using YxFudao_PC.Component;
using System.Drawing.Drawing2D;
using PopupTool;

namespace YxFudao_PC.View
{
    /// <summary>
    /// ComboBox集类
    /// </summary>
    public class ComboBoxList : UserControl
    {
        public ComboBoxList()
        {
            // Required Designer support
            this.InitializeComponent();
            this.SetStyle(ControlStyles.DoubleBuffer, false);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, false);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, false);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        private void pic_arrow_Click(object sender, EventArgs e)
        {
            if (curPopup == null)
                return;
            curPopup.Show(this);
        }

        private void loadListItem_load(object sender, EventArgs e)
        {
            CwSelectedFrm = new ItemSelectedFrm();
            CwSelectedFrm.StartPosition = FormStartPosition.Manual;
            Point p = this.PointToScreen(panel_cb.Location);
            CwSelectedFrm.Location = new Point(p.X, p.Y + panel_cb.Height);
            CwSelectedFrm.ItemForeColor = itemForeColor;
            CwSelectedFrm.ItemOverForeColor = itemOverForeColor;
            CwSelectedFrm.ItemHeight = itemHeight;
            CwSelectedFrm.Size = new Size(panel_cb.Width, 50);
            CwSelectedFrm.HideAfterClickItem = false;
            CwSelectedFrm.IsKeepSelectedBackColor = false;
            CwSelectedFrm.ItemOverColor = itemOverColor;
            CwSelectedFrm.LeftPadding = 0;
            CwSelectedFrm.TxtAlign = ContentAlignment.MiddleLeft;
            CwSelectedFrm.ItemFont = itemFont;
            CwSelectedFrm.TopLevel = false;
            CwSelectedFrm.ClearItems();
            CwSelectedFrm.BringToFront();
            CwSelectedFrm.ItemClickHandler += new EventHandler(CwSelectedFrm_SelectedItem);

            CwSelectedFrm.Visible = false;
            CwSelectedFrm.IsSkinCanAddToMainParent = false;
            CwSelectedFrm.IsUseScreenPoint = true;
            CwSelectedFrm.IsShowSkin = false;

            panel_cb.BorderColor = controlBoderColor;
            lbl_SeletedItemName.ForeColor = itemForeColor;
            lbl_SeletedItemName.Font = itemFont;
        }

        private void curPopup_VisibleChanged(object sender, EventArgs e)
        {
            if (curPopup.Visible) {
                CwSelectedFrm.IsShowSkin = true;
                CwSelectedFrm.StartPosition = FormStartPosition.Manual;
                CwSelectedFrm.skin.SetLocation();
                CwSelectedFrm.skin.TopMost = true;
                pic_arrow.Image = YxFudao_PC.Properties.Resources.向上;
            }
            else {
                CwSelectedFrm.skin.Visible = false;
                pic_arrow.Image = YxFudao_PC.Properties.Resources.向下;
            }
        }

        #region parameters
        /// <summary>
        /// 下拉列表项高度
        /// </summary>
        [Category("Appearance"), Description("下拉列表项宽度"), Localizable(true), Browsable(true), DefaultValue(null)]
        private int itemHeight = 50;

        /// <summary>
        /// 下拉列表项字体
        /// </summary>
        [Browsable(true), Category("Appearance"), DefaultValue(null), Description("下拉列表项字体"), Localizable(true)]
        private Font itemFont = new Font("宋体", 14, FontStyle.Regular, GraphicsUnit.Pixel);

        /// <summary>
        /// 下拉列表项字体颜色
        /// </summary>
        [Category("Appearance"), Browsable(true), DefaultValue(null), Description("下拉列表项字体颜色"), Localizable(true)]
        private Color itemForeColor = Color.FromArgb(110, 115, 121);

        /// <summary>
        /// 下拉列表项鼠标进入字体颜色
        /// </summary>
        [DefaultValue(null), Description("下拉列表项鼠标进入字体颜色"), Category("Appearance"), Browsable(true), Localizable(true)]
        private Color itemOverForeColor = Color.FromArgb(110, 115, 121);

        /// <summary>
        /// 下拉列表项鼠标进入背景颜色
        /// </summary>
        [Description("下拉列表项鼠标进入背景颜色"), Browsable(true), Localizable(true), Category("Appearance"), DefaultValue(null)]
        private Color itemOverColor = Color.FromArgb(230, 230, 230);

        /// <summary>
        /// 边框颜色
        /// </summary>
        [Localizable(true), Browsable(true), Description("边框颜色"), Category("Appearance"), DefaultValue(null)]
        private Color controlBoderColor = Color.FromArgb(231, 231, 231);
        #endregion

        public delegate void ItemSelectedDelegate(object item);
        public event ItemSelectedDelegate ItemSelectedCallBack;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern IntPtr GetWindowDC(IntPtr hwnd);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

        private System.ComponentModel.IContainer components = null;
        ItemSelectedFrm CwSelectedFrm;
        Popup curPopup;

        List<string> itemlist = new List<string>();
        Rectangle rect = new Rectangle(-1, -1, 126, 38);
        Color _borderColor = Color.Black;
        Color _borderNoneColor = Color.Black;
        int _borderWidth = 1;
        int _borderSideVisualVal = 15; //0000 1111
        bool _isRedrawBorder = true;

        [Category("Appearance"), Description("是否重绘边框")]
        public bool IsRedrawBorder
        {
            get
            {
                return _isRedrawBorder;
            }
            set
            {
                this._isRedrawBorder = value;
                this.Invalidate();
            }
        }
        [Category("Appearance"), Description("组件的边框颜色。")]
        public Color BorderColor
        {
            get
            {
                return this._borderColor;
            }
            set
            {
                this._borderColor = value;
                this.Invalidate();
            }
        }
        public Color BorderNoneColor
        {
            get
            {
                return this._borderNoneColor;
            }
            set
            {
                this._borderNoneColor = value;
                this.Invalidate();
            }
        }
        [Category("Appearance"), Description("组件的边框宽度。")]
        public int BorderWidth
        {
            get
            {
                return this._borderWidth;
            }
            set
            {
                this._borderWidth = value;
                this.Invalidate();
            }
        }
        public int BorderSideVisual
        {
            get
            {
                return this._borderSideVisualVal;
            }
            set
            {
                if (value < 0 || value > 15)
                    this._borderSideVisualVal = 15;
                else
                    this._borderSideVisualVal = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 下拉列表添加项
        /// 直接设置属性
        /// </summary>
        /// <param name="items"></param>
        public void AddLessonImgShowItemToList(List<object> items)
        {
            CwSelectedFrm.AddItems(items, false);
            curPopup = new Popup(CwSelectedFrm);
            curPopup.VisibleChanged += new EventHandler(curPopup_VisibleChanged);
            curPopup.DropShadowEnabled = false;

            CwSelectedFrm.SetSelectedItem(items[0]);
            CwSelectedFrm_SelectedItem(items[0], null);
            Application.DoEvents();
        }

        public void SetValAtOnce(int side, Color bodercolor)
        {
            this.BorderStyle = BorderStyle.None;
            this.panel_cb.BorderNoneColor = bodercolor;
            this.panel_cb.BorderColor = bodercolor;
            this.panel_cb.BorderStyle = BorderStyle.FixedSingle;
        }

        private void pic_arrow_MouseUp(object sender, MouseEventArgs e)
        {
            System.Threading.Thread.Sleep(200);
        }

        private void pic_arrow_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void CwSelectedFrm_SelectedItem(object sender, EventArgs e)
        {
            try
            {
                object item = sender;
                if (item == null)
                    return;

                this.lbl_SeletedItemName.Text = item.ToString();
                if (ItemSelectedCallBack != null)
                {
                    ItemSelectedCallBack(item);
                }
            }
            catch { }
            finally
            {
                curPopup.Hide();
            }
        }

        /// <summary>
        /// Draws the border of the control.
        /// </summary>
        /// <param name="g">Graphics object.</param>
        protected virtual void DrawBorder(Graphics g)
        {
            using (Pen p = new Pen(Color.White, (float)5))
            {
                this.PaintShape(g, p, this.rect);
            }
        }

        protected virtual void PaintShape(Graphics g, Pen p, RectangleF rectangle)
        {
            using (GraphicsPath path = ComboBoxList.GetRoundRect(g, rectangle))
            {
                g.DrawPath(p, path);
            }
        }

        public static GraphicsPath GetRoundRect(Graphics g, RectangleF rect)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddLine(0, 0, rect.Width, 0);
            path.AddLine(rect.Width, 0, rect.Width, rect.Height);
            path.AddLine(rect.Width, rect.Height, 0, rect.Height);
            path.AddLine(0, rect.Height, 0, 0);
            path.CloseFigure();
            return path;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.BorderStyle == BorderStyle.FixedSingle && this.Handle != IntPtr.Zero)
            {
                try
                {
                    IntPtr hOrigDC = GetWindowDC(this.Handle);
                    Graphics g = Graphics.FromHdc(hOrigDC);
                    Color LeftBorderColor = (BorderSideVisual & 8) == 8 ? _borderColor : _borderNoneColor;
                    Color TopBorderColor = (BorderSideVisual & 4) == 4 ? _borderColor : _borderNoneColor;
                    Color RightBorderColor = (BorderSideVisual & 2) == 2 ? _borderColor : _borderNoneColor;
                    Color BottomBorderColor = (BorderSideVisual & 1) == 1 ? _borderColor : _borderNoneColor;
                    ControlPaint.DrawBorder(g, new Rectangle(0, 0, this.Width, this.Height),
                        LeftBorderColor, _borderWidth, ButtonBorderStyle.Solid,
                        TopBorderColor, _borderWidth, ButtonBorderStyle.Solid,
                        RightBorderColor, _borderWidth, ButtonBorderStyle.Solid,
                        BottomBorderColor, _borderWidth, ButtonBorderStyle.Solid);
                    g.Dispose();
                    ReleaseDC(this.Handle, hOrigDC);
                }
                catch { }
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// 下拉列表项高度
        /// </summary>
        public int ItemHeight
        {
            get { return this.itemHeight; }
            set { this.itemHeight = value; }
        }

        /// <summary>
        /// 下拉列表项字体
        /// </summary>
        public Font ItemFont
        {
            get { return this.itemFont; }
            set { this.itemFont = value; }
        }

        /// <summary>
        /// 下拉列表项字体颜色
        /// </summary>
        public Color ItemForeColor
        {
            get { return this.itemForeColor; }
            set { this.itemForeColor = value; }
        }

        /// <summary>
        /// 下拉列表项鼠标进入字体颜色
        /// </summary>
        public Color ItemOverForeColor
        {
            get { return this.itemOverForeColor; }
            set { this.itemOverForeColor = value; }
        }

        /// <summary>
        /// 下拉列表项鼠标进入背景颜色
        /// </summary>
        public Color ItemOverColor
        {
            get { return this.itemOverColor; }
            set { this.itemOverColor = value; }
        }

        /// <summary>
        /// 控件边框颜色
        /// </summary>
        public Color ControlBoderColor
        {
            get { return this.controlBoderColor; }
            set { this.controlBoderColor = value; }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.panel_cb = new YxFudao_PC.Component.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl_SeletedItemName = new System.Windows.Forms.Label();
            this.pic_arrow = new System.Windows.Forms.PictureBox();
            this.panel_cb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_arrow)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_cb
            // 
            this.panel_cb.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.panel_cb.BorderNoneColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(231)))));
            this.panel_cb.BorderSideVisual = 15;
            this.panel_cb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_cb.BorderWidth = 1;
            this.panel_cb.Controls.Add(this.panel1);
            this.panel_cb.Controls.Add(this.lbl_SeletedItemName);
            this.panel_cb.Controls.Add(this.pic_arrow);
            this.panel_cb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_cb.IsRedrawBorder = true;
            this.panel_cb.Location = new System.Drawing.Point(0, 0);
            this.panel_cb.Name = "panel_cb";
            this.panel_cb.Size = new System.Drawing.Size(124, 36);
            this.panel_cb.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(10, 36);
            this.panel1.TabIndex = 3;
            // 
            // lbl_SeletedItemName
            // 
            this.lbl_SeletedItemName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbl_SeletedItemName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_SeletedItemName.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_SeletedItemName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(115)))), ((int)(((byte)(121)))));
            this.lbl_SeletedItemName.Location = new System.Drawing.Point(10, 0);
            this.lbl_SeletedItemName.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbl_SeletedItemName.Name = "lbl_SeletedItemName";
            this.lbl_SeletedItemName.Size = new System.Drawing.Size(88, 34);
            this.lbl_SeletedItemName.TabIndex = 2;
            this.lbl_SeletedItemName.Text = "请选择年级";
            this.lbl_SeletedItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_SeletedItemName.Click += new System.EventHandler(this.pic_arrow_Click);
            // 
            // pic_arrow
            // 
            this.pic_arrow.Dock = System.Windows.Forms.DockStyle.Right;
            this.pic_arrow.Image = global::YxFudao_PC.Properties.Resources.向下;
            this.pic_arrow.Location = new System.Drawing.Point(99, 0);
            this.pic_arrow.Name = "pic_arrow";
            this.pic_arrow.Size = new System.Drawing.Size(23, 34);
            this.pic_arrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pic_arrow.TabIndex = 1;
            this.pic_arrow.TabStop = false;
            this.pic_arrow.Click += new System.EventHandler(this.pic_arrow_Click);
            this.pic_arrow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pic_arrow_MouseDown);
            this.pic_arrow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pic_arrow_MouseUp);
            // 
            // ComboBoxList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_cb);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ComboBoxList";
            this.Size = new System.Drawing.Size(124, 36);
            this.Load += new System.EventHandler(this.loadListItem_load);
            this.panel_cb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_arrow)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


        #region 代码生成的控件
        public Label lbl_SeletedItemName;
        private PictureBox pic_arrow;
        private PanelEx panel_cb;
        private Panel panel1;
        #endregion
    }
}
