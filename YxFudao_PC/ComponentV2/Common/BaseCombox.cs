/*
 * An owner-drawn drop-down that shows the selected ComboxItemInfo's name beside an arrow strip. On
 * click it opens a separate BaseComboxPupup window under itself, or closes it if it is already
 * open. Bind hands the items list to the popup and runs in OnLoad as well as on demand.
 * SelectIndexChangeEvent can veto changes to SelectIndex. As a dispatcher handler, the control
 * hides the popup when a HookClick message reports a point outside the popup's bounds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.Properties;
using TalveLix.Component;

namespace YxFudao_PC.ComponentV2.Common
{
    /// <summary>
    /// 自定义下拉框列表
    /// </summary>
    public partial class BaseCombox : UserControl, IUIMessageHandler
    {
        /// <summary>
        /// When set, it is called with the new index and that item's Data before any change, and
        /// the index changes only if it returns true.
        /// </summary>
        public SelectIndexChangeDlg SelectIndexChangeEvent = null;
        /// <summary>
        /// Content serialization lets the designer write the list's entries; with no setter, the
        /// list reference changes only through Bind.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(System.ComponentModel.CollectionConverter))]
        public List<ComboxItemInfo> Items { get { return items; } }

        /// <summary>
        /// buttonwidth is the right-hand strip holding the arrow, and arrowwidth and arrowheight
        /// size the arrow image drawn centred in that strip.
        /// </summary>
        private int arrowwidth = 15;
        private int arrowheight = 7;
        private int buttonwidth = 30;

        private List<ComboxItemInfo> items = new List<ComboxItemInfo>();

        private int selectindex = -1;
        /// <summary>
        /// 当前选中项
        /// </summary>
        public int SelectIndex { get { return selectindex; }
            set {
                // Assigning the current value does nothing and skips the handler. With a handler,
                // items[value] is read first, so value must be a valid index; without one, any int
                // is stored and OnPaint then draws no text for an out-of-range index.
                if (selectindex != value)
                {
                    if (SelectIndexChangeEvent != null)
                    {
                        bool flag = SelectIndexChangeEvent(value, items[value].Data);
                        if (flag)
                        {
                            selectindex = value;
                            this.Invalidate();
                        }
                    }
                    else
                    {
                        selectindex = value;
                        this.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Hides the base Font; OnPaint measures and draws with this one.
        /// </summary>
        private Font textfont = new Font("宋体", 10);
        /// <summary>
        /// 下拉框文字样式
        /// </summary>
        public new Font Font { get { return textfont; }
            set {
                textfont = value;
                this.Invalidate();
            }
        }

        private Color fontColor = Color.Black;
        /// <summary>
        /// 下拉框文字颜色
        /// </summary>
        public new Color ForeColor {
            get {
                return fontColor;
            }
            set {
                fontColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 是否是折叠样式
        /// </summary>
        private bool fold = false;
        /// <summary>
        /// Only chooses the arrow image, up when true; it does not open or close the popup.
        /// </summary>
        public bool Fold { get { return fold; }
            set { 
                fold=value;
                this.Invalidate();
            }
        }

        private BaseComboxPupup popup = null;

        public BaseCombox()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // A single popup is created here and reused for every open and close.
            popup = new BaseComboxPupup();
            popup.VisibleChanged += popup_VisibleChanged;

            UIMessageDisptcher.Instance.RegisterMessageHandler(this);
        }

        private void popup_VisibleChanged(object sender, EventArgs e)
        {
            if(!popup.Visible)System.Console.WriteLine("popue visuable:{0}",popup.Visible);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Rebinds on load so entries added through Items before then reach the popup.
            Bind(items);
            
            base.OnLoad(e);
        }

        /// <summary>
        /// 绑定数据源
        /// </summary>
        /// <param name="items"></param>
        public void Bind(List<ComboxItemInfo> items)
        {
            // A null argument is ignored and the current list kept; otherwise the given list
            // replaces it and is passed on to the popup.
            if (items != null)
            {
                this.items=items;
                popup.Bind(this.items, this);
            }
        }

        /// <summary>
        /// 清除所有项
        /// </summary>
        public void Clear()
        {
            // Empties the list in place without repainting or resetting selectindex; OnPaint then
            // skips the text because the index is out of range.
            items.Clear();
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            if (selectindex >= 0 && items.Count > selectindex)
            {
                using (Brush brush = new SolidBrush(ForeColor))
                {
                    var name = items[selectindex].Name;
                    Size size = TextRenderer.MeasureText(name, Font);
                    // Centres the text in the area left of the arrow strip. Example: width 125,
                    // strip 30, text 40x14 and height 34 give the point (27, 10).
                    Point pt = new Point((this.Width - buttonwidth - size.Width) / 2, (this.Height - size.Height) / 2);
                    e.Graphics.DrawString(name, Font, brush, pt);
                }
            }
            //绘制三角
            Image imgup = Resources.arrowup;
            Image imgdown = Resources.arrowdown;
            int split1x = this.Width - buttonwidth;
            using (Pen pen = new Pen(Color.FromArgb(162, 176, 201)))
            {
                e.Graphics.DrawLine(pen, new Point(this.Width - buttonwidth, 0), new Point(split1x, this.Height));
            }
            // Example: for a 125x34 control the strip starts at 95 and the 15x7 arrow is drawn at
            // (102, 13).
            Rectangle recttriangle = new Rectangle(split1x + (this.Width - split1x - arrowwidth) / 2, (this.Height - arrowheight) / 2, arrowwidth, arrowheight);
            if (fold)
            {
                e.Graphics.DrawImage(imgup, recttriangle);
            }
            else
            {
                e.Graphics.DrawImage(imgdown, recttriangle);
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// Requires an ancestor Form. Each Location is relative to its own parent, so summing up
        /// the chain gives this control's position in that form's client coordinates.
        /// </summary>
        private Point CalculFormStartPostion(out Form parentform)
        {
            Point pt;
            int x = this.Location.X;
            int y = this.Location.Y;

            Control parent = this.Parent;
            while (true)
            {
                if (parent is Form)
                {
                    parentform = (Form)parent;
                    break;
                }
                x += parent.Location.X;
                y += parent.Location.Y;
                parent = parent.Parent;
            }


            pt = new Point(x, y);
            return pt;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            Console.WriteLine("combox click");
            // Each click toggles the popup between shown and hidden.
            if (!popup.Visible)
            {
                Form parentform = null;
                var pt = CalculFormStartPostion(out parentform);
                if (parentform != null)
                {
                    // Places the popup one pixel right of the control's left edge and one pixel
                    // below its bottom edge.
                    Point p = new Point(pt.X + 1, pt.Y + this.Height + 1);
                    // The form-client point is converted to screen coordinates because the popup
                    // is positioned as its own window.
                    popup.Location = parentform.PointToScreen(p);

                    popup.Visible = true;
                    popup.BringToFront();
                    System.Console.WriteLine("popue pos:{0}",popup.Location);
                }
            }
            else
            {
                popup.Visible = false;
                System.Console.WriteLine("combox click popue false");
            }
            base.OnMouseClick(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        #region IUIMessageHandler 说明：鼠标点击其他部分请求关闭下拉框
        public virtual bool IsInterestEvent(string eventname)
        {
            if (eventname == "HookClick")
            {
                return true;
            }
            return false;
        }
        public virtual void HandleMessage(string eventname, object data = null, CallBackDlg callback = null)
        {
            if (eventname == "HookClick")
            {
                // The data must be a boxed Point; the unboxing cast throws for anything else.
                Point pos = (Point)data;
                mouseClickEvent(pos);
            }
        }

        private void mouseClickEvent(Point pos)
        {
            // Moves onto the UI thread before touching the popup and blocks the sender until this
            // finishes.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { mouseClickEvent(pos); }));
            }
            else
            {
                if (popup.Visible)
                {
                    // The point is compared with DesktopBounds, so it is taken as a desktop
                    // coordinate; a click inside the popup leaves it open.
                    if (!popup.DesktopBounds.Contains(pos))
                    {
                        popup.Visible = false;
                    }
                }
            }
        }

        public virtual string GetHandlerName()
        {
            return GetHashCode().ToString();
        }
        #endregion
    }

    /// <summary>
    /// Name is the text drawn for the selected entry, and Data is what SelectIndexChangeEvent
    /// receives with the index.
    /// </summary>
    public class ComboxItemInfo
    {
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private object data;
        public object Data
        {
            get { return data; }
            set { data = value; }
        }
    }
}
