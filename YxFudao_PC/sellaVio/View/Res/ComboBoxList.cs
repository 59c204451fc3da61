/*
 * Provides a drop-down picker made of a label, an arrow picture and a popup list form. Load builds
 * the hidden ItemSelectedFrm, and AddLessonImgShowItemToList must be called after that to fill it,
 * wrap it in a PopupTool.Popup and preselect the first item; until then clicks on the label or
 * arrow do nothing. Picking an item updates the label, raises ItemSelectedCallBack and hides the
 * popup, whose visibility changes swap the arrow image and show or hide the list's skin. Border
 * painting follows the four-bit BorderSideVisual mask whenever BorderStyle is FixedSingle.
 */
using sellaVio.View.CommonContrls;
using PopupTool;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace sellaVio.View.Res
{
    public partial class ComboBoxList : UserControl
    {

        private List<string> itemlist = new List<string>();
        /// <summary>
        /// Only Width and Height are used by GetRoundRect, so the -1 offsets have no effect on the
        /// path.
        /// </summary>
        private Rectangle rect = new Rectangle(-1, -1, 126, 38);
        /// <summary>
        /// 边框颜色
        /// </summary>
        private Color _borderColor = Color.Black;
        /// <summary>
        /// Colour given to sides whose bit in BorderSideVisual is cleared.
        /// </summary>
        private Color _borderNoneColor = Color.Black;
        /// <summary>
        /// 边框宽度
        /// </summary>
        private int _borderWidth = 1;
        /// <summary>
        /// 画边框时一、二、三、四位分别代表左、上、右、下是否画边框线，各线画成各线颜色，未画成控件颜色
        /// </summary>
        private int _borderSideVisualVal = 15;

        private bool _isRedrawBorder = true;

        [Category("Appearance")]
        [Description("是否重绘边框")]
        public bool IsRedrawBorder { get { return _isRedrawBorder; } set { _isRedrawBorder = value; this.Invalidate(); } }

        [Category("Appearance")]
        [Description("组件的边框颜色。")]
        public Color BorderColor { get { return _borderColor; } set { _borderColor = value; this.Invalidate(); } }

        public Color BorderNoneColor { get { return _borderNoneColor; } set { _borderNoneColor = value; this.Invalidate(); } }

        [Category("Appearance")]
        [Description("组件的边框宽度。")]
        public int BorderWidth { get { return _borderWidth; } set { _borderWidth = value; this.Invalidate(); } }

        /// <summary>
        /// Bits 8, 4, 2 and 1 select left, top, right and bottom; for example 10 (8+2) draws left
        /// and right in BorderColor and top and bottom in BorderNoneColor, and any value outside
        /// 0–15 is stored as 15.
        /// </summary>
        public int BorderSideVisual
        {
            get { return this._borderSideVisualVal; }
            set
            {
                if (value < 0 || value > 15)
                {
                    this._borderSideVisualVal = 15;
                }
                else
                {
                    this._borderSideVisualVal = value;
                }

                this.Invalidate();
            }
        }

        public ComboBoxList()
        {
            InitializeComponent();
            // Double buffering and AllPaintingInWmPaint are turned off while UserPaint and
            // ResizeRedraw are on, so OnPaint runs again on every resize.
            this.SetStyle(ControlStyles.DoubleBuffer, false);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, false);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, false);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        /// <summary>
        /// Clears this control's own border and gives panel_cb a single-line border where both
        /// drawn and undrawn sides use bodercolor; side is not read.
        /// </summary>
        public void SetValAtOnce(int side, Color bodercolor)
        {
            this.BorderStyle = BorderStyle.None;
            panel_cb.BorderNoneColor = bodercolor;
            panel_cb.BorderColor = bodercolor;
            panel_cb.BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// curPopup stays null until AddLessonImgShowItemToList runs, so early clicks are ignored.
        /// </summary>
        private void pic_arrow_Click(object sender, System.EventArgs e)
        {
            if (curPopup == null)
                return;
            curPopup.Show(this);
        }
        private void loadListItem_load(object sender, System.EventArgs e)
        {
            // The list form is positioned in screen coordinates just below panel_cb, so it opens
            // directly under the box.
            CwSelectedFrm = new ItemSelectedFrm();
            CwSelectedFrm.StartPosition = FormStartPosition.Manual;
            Point p = this.PointToScreen(panel_cb.Location);
            CwSelectedFrm.Location = new Point(p.X, p.Y + panel_cb.Height);
            CwSelectedFrm.ItemForeColor = Color.FromArgb(110, 115, 121);
            CwSelectedFrm.ItemOverForeColor = Color.FromArgb(110, 115, 121);
            CwSelectedFrm.ItemHeight = 50;
            CwSelectedFrm.Size = new Size(panel_cb.Width, 50);
            // The form does not hide itself after a click; closing goes through curPopup.Hide in
            // CwSelectedFrm_SelectedItem.
            CwSelectedFrm.HideAfterClickItem = false;
            CwSelectedFrm.IsKeepSelectedBackColor = false;
            CwSelectedFrm.ItemOverColor = Color.FromArgb(230, 230, 230);
            CwSelectedFrm.LeftPadding = 0;
            CwSelectedFrm.TxtAlign = ContentAlignment.MiddleLeft;
            CwSelectedFrm.ItemFont = new Font("宋体", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            CwSelectedFrm.TopLevel = false;
            CwSelectedFrm.ClearItems();
            CwSelectedFrm.BringToFront();
            CwSelectedFrm.ItemClickHandler += CwSelectedFrm_SelectedItem;
            CwSelectedFrm.Visible = false;
            CwSelectedFrm.IsSkinCanAddToMainParent = false;
            CwSelectedFrm.IsUseScreenPoint = true;
            CwSelectedFrm.IsShowSkin = false;
        }
        /// <summary>
        /// Keeps the list skin and arrow image in step with the popup: on show the skin is placed
        /// and kept topmost with the up arrow, on hide the skin is hidden and the down arrow
        /// returns.
        /// </summary>
        private void curPopup_VisibleChanged(object sender, EventArgs e)
        {
            if (curPopup.Visible)
            {
                CwSelectedFrm.IsShowSkin = true;
                CwSelectedFrm.StartPosition = FormStartPosition.Manual;
                CwSelectedFrm.skin.SetLocation();
                CwSelectedFrm.skin.TopMost = true;
                pic_arrow.Image = Properties.Resources.向上;
            }
            else
            {
                CwSelectedFrm.skin.Visible = false;
                pic_arrow.Image = Properties.Resources.向下;
            }
        }
        /// <summary>
        /// GetWindowDC gives a device context for the whole window, and each one taken in OnPaint
        /// is returned with ReleaseDC.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr GetWindowDC(IntPtr hwnd);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

        public delegate void ItemSelectedDelegate(object item);
        public event ItemSelectedDelegate ItemSelectedCallBack;

        private PopupTool.Popup curPopup;
        private sellaVio.View.CommonContrls.ItemSelectedFrm CwSelectedFrm;

        /// <summary>
        /// sender is the chosen item itself, not the list form; its ToString text becomes the label
        /// text.
        /// </summary>
        private void CwSelectedFrm_SelectedItem(object sender, System.EventArgs e)
        {
            try
            {
                object obj = sender;
                if (obj == null)
                    return;
                this.lbl_SeletedItemName.Text = obj.ToString();
                if (ItemSelectedCallBack != null)
                {
                    ItemSelectedCallBack(obj);
                }
            }
            catch { }
            finally
            {
                // In finally so the popup closes even if a listener throws, since the catch
                // swallows that exception.
                curPopup.Hide();
            }
        }
        /// <summary>
        /// 添加图片加说明条目，一般用于年级
        /// </summary>
        public void AddLessonImgShowItemToList(List<object> items)
        {
            // items must hold at least one entry because items[0] is read below; the Popup is
            // created here, so this must follow Load, which creates CwSelectedFrm.
            this.CwSelectedFrm.AddItems(items, false);
            curPopup = new PopupTool.Popup(this.CwSelectedFrm);
            curPopup.VisibleChanged += curPopup_VisibleChanged;
            curPopup.DropShadowEnabled = false;
            // Runs after curPopup is assigned because the selection handler calls curPopup.Hide;
            // listeners get the first item as the initial choice.
            this.CwSelectedFrm.SetSelectedItem(items[0]);
            this.CwSelectedFrm_SelectedItem(items[0], null);
            Application.DoEvents();
        }

        private void pic_arrow_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Blocks the UI thread for 200 ms on each mouse release over the arrow.
            System.Threading.Thread.Sleep(200);
        }

        private void pic_arrow_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        /// <summary>
        /// 描绘白色边框
        /// </summary>
        /// <param name="g"></param>
        protected virtual void DrawBorder(Graphics g)
        {
            // Traces the path from GetRoundRect with a 5-pixel white pen, giving a 126x38 outline
            // from the origin.
            using (Pen p = new Pen(Color.White, 5))
            {
                PaintShape(g, p, rect);
            }
        }        
        /// <summary>
        /// 画控件全屏边框
        /// </summary>
        /// <param name="g"></param>
        /// <param name="p"></param>
        /// <param name="rectangle"></param>
        protected virtual void PaintShape(Graphics g, Pen p, RectangleF rectangle)
        {
            using (GraphicsPath gp = GetRoundRect(g, rectangle))
            {
                g.DrawPath(p, gp);
            }
        }
        /// <summary>
        /// 生成直角矩形边框路径
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public static GraphicsPath GetRoundRect(Graphics g, RectangleF rect)
        {
            //直角边框
            GraphicsPath gp = new GraphicsPath();
            // The four lines run clockwise from the origin using only rect's size, so the shape is
            // always anchored at (0, 0).
            gp.AddLine(0, 0, rect.Width, 0);                    //上边
            gp.AddLine(rect.Width, 0, rect.Width, rect.Height);                //右边
            gp.AddLine(rect.Width, rect.Height, 0, rect.Height);                  //底边
            gp.AddLine(0,rect.Height, 0, 0);                        //左边
            gp.CloseFigure();
            return gp;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Custom sides are drawn only for FixedSingle and a created handle; other styles go
            // straight to base painting.
            if (this.BorderStyle == BorderStyle.FixedSingle && this.Handle != IntPtr.Zero)
            {
                try
                {
                    IntPtr hdc = GetWindowDC(this.Handle);
                    Graphics g = Graphics.FromHdc(hdc); //得到组件的绘图接口GRaphics g

                    //判第一、二、三、四位，分别代表左、上、右、下是否画边框线，各线画成各线颜色，未画成控件颜色
                    Color leftsideColor = (this.BorderSideVisual & 8) == 8 ? _borderColor : _borderNoneColor;
                    // Each side is tested against its own bit, so 15 colours all four sides with
                    // BorderColor and 0 colours all with BorderNoneColor.
                    Color topsideColor = (this.BorderSideVisual & 4) == 4 ? this._borderColor : this._borderNoneColor;
                    Color rightsideColor = (this.BorderSideVisual & 2) == 2 ? this._borderColor : this._borderNoneColor;
                    Color bottomsideColor = (this.BorderSideVisual & 1) == 1 ? this._borderColor : this._borderNoneColor;

                    // Each side uses _borderWidth pixels over the full control size, drawn onto
                    // the window DC rather than e.Graphics.
                    ControlPaint.DrawBorder(g, new Rectangle(0, 0, this.Width, this.Height), leftsideColor, _borderWidth, ButtonBorderStyle.Solid,
                     topsideColor, _borderWidth, ButtonBorderStyle.Solid, rightsideColor, _borderWidth, ButtonBorderStyle.Solid, bottomsideColor,
                     _borderWidth, ButtonBorderStyle.Solid);

                    g.Dispose();
                    // Any exception in this block is swallowed, and base.OnPaint below still runs.
                    ReleaseDC(this.Handle, hdc);
                }
                catch
                {
                }
            }
            base.OnPaint(e);
        }

    }
}
