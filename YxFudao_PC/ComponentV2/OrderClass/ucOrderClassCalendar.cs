/*
 * Weekly booking calendar control with two parts: a header row of seven Monday-first day columns
 * between two arrow buttons, and below it a 4 by 5 grid of rounded time-slot buttons. init
 * computes all rectangles from the control height and button positions, fills the week's dates
 * around currentDate, and replaces the slot list with 20 blank items. RefreshData swaps in the
 * caller's slot list, which OnPaint and the mouse handlers match to the grid purely by position:
 * item i goes to the i-th rectangle. Clicking a day or an arrow raises DaySelectedChangeEvent, and
 * clicking an available or selected slot toggles its State and raises ItemSelectedChangeEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.Properties;

namespace YxFudao_PC.ComponentV2.OrderClass
{
    public class ucOrderClassCalendar : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Raised from OnMouseClick after the slot's State has already been toggled. The bool is
        /// true when the slot became selected.
        /// </summary>
        public ItemSelectedChangeDlg ItemSelectedChangeEvent;
        /// <summary>
        /// Raised with the new currentDate. The bool is true for arrow-button week navigation and
        /// false for a click on a header day.
        /// </summary>
        public DaySelectedChanggeDlg DaySelectedChangeEvent;

        private YxFudao_PC.ComponentV2.Common.BaseButton2 btnPreWeek;
        private YxFudao_PC.ComponentV2.Common.BaseButton2 btnNextWeek;

        /// <summary>
        /// Header column rectangles for Monday to Sunday, used both for drawing and for hit-testing
        /// clicks.
        /// </summary>
        private Rectangle[] weekdaysRects = new Rectangle[7];
        /// <summary>
        /// orderTimeItems, orderTimeItemRects and orderTimeItemRounds are parallel lists: entry i
        /// of each describes the same grid cell, in row-major order.
        /// </summary>
        List<orderItem> orderTimeItems = new List<orderItem>();
        List<Rectangle> orderTimeItemRects = new List<Rectangle>();
        List<GraphicsPath> orderTimeItemRounds = new List<GraphicsPath>();

        /// <summary>
        /// The displayed week, with index 0 for Monday through 6 for Sunday, filled by init.
        /// </summary>
        orderDayInfo[] weekdayInfos = new orderDayInfo[7];
        private bool hardtimeClass = false;


        private System.Drawing.Font headerWeekFont = new System.Drawing.Font("宋体", 13F, FontStyle.Bold);
        private System.Drawing.Font headerdateFont = new System.Drawing.Font("宋体", 9F);

        private System.Drawing.Font calendarFont = new System.Drawing.Font("宋体", 12F, FontStyle.Bold);


        //辅导班信息块
        private Color contentframeColor = Color.FromArgb(248, 248, 248);
        private Color innerselectFontColor = Color.FromArgb(253, 209, 203);
        private Color headerFontColor = Color.FromArgb(174, 174, 174);
        private Color headerFontSelectedColor = Color.FromArgb(255, 77, 43);

        private Color innertimeFontColor = Color.FromArgb(111, 53, 55);
        private Color innertimeFontSelectedColor = Color.White;
        private Color innertimeFontDisabledColor = Color.FromArgb(192, 196, 204);

        private Color itemColor = System.Drawing.Color.White;
        private System.Drawing.Color itemSelectedColor = System.Drawing.Color.FromArgb(255, 77, 43);
        private System.Drawing.Color itemDisabledColor = System.Drawing.Color.FromArgb(229, 229, 229);


        /// <summary>
        /// Header column drawn in the accent colour. It is set by init from currentDate and by
        /// header clicks.
        /// </summary>
        int selectWeekIndex = 0;
        int headerheight = 70;

       
        /// <summary>
        /// Hidden from the designer's property grid. The setter only stores the date; the header
        /// and week follow it on the next init.
        /// </summary>
        [Browsable(false)]
        public DateTime CurrentDate
        {
            get { return currentDate; }
            set { currentDate = value; }
        }


        /// <summary>
        /// Monday of the displayed week; LastDay gives Sunday.
        /// </summary>
        public DateTime FirstDay
        {
            get { return this.weekdayInfos[0].Date; }
        }

        public DateTime LastDay
        {
            get { return this.weekdayInfos[6].Date; }
        }

        DateTime currentDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

        Size orderTimeSize = new Size(135,45);

        int state = 0;

        public bool HardTimeClass
        {
            get { return hardtimeClass; }
            set { hardtimeClass = value; }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// init runs here so the arrays are filled before any paint, using the designer size.
        /// OnLoad runs it again once the parent has sized the control and anchored the next-week
        /// button.
        /// </summary>
        public ucOrderClassCalendar()
        {
            InitializeComponent();
            init();

            // Full user painting with double buffering lets OnPaint redraw the whole surface
            // without flicker.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

        }
        protected override void OnLoad(EventArgs e)
        {
            init();
            base.OnLoad(e);
        }

        /// <summary>
        /// Builds the layout and the week. The slot grid spans from the left edge of the
        /// previous-week button to the right edge of the next-week button, while the header columns
        /// span only the gap between the buttons. Example with the designer layout (856x432, 10 px
        /// buttons at x 50 and 790): header columns are 730/7 = 104 px wide, starting at x 60. Slot
        /// gaps are (750-675)/4 = 18 px across and (302-180)/3 = 40 px down, so row 1, column 2
        /// sits at (356, 185).
        /// </summary>
        private void init()
        {
            //header设置
            int headerMarginBottom = 30;
            int contentMarginBottom = 30;
            int top = headerheight + headerMarginBottom;
            int bottom = this.Height - contentMarginBottom;
            int width = this.btnNextWeek.Right - this.btnPreWeek.Left;
            int height = bottom - top;
            int contentwidth = btnNextWeek.Left - btnPreWeek.Right;
            int weekcalendarWidth = contentwidth / 7;
            int headerStartIndex = 0;
            for (; headerStartIndex < weekdaysRects.Length; headerStartIndex++)
            {
                weekdaysRects[headerStartIndex] = new Rectangle(this.btnPreWeek.Right + weekcalendarWidth * headerStartIndex,
                    0, weekcalendarWidth, headerheight);

            }

            //时间块设置

            int dayTimeOffestX = (width - orderTimeSize.Width * 5) / 4;
            int dayTimeOffestY = (height - orderTimeSize.Height * 4) / 3;

            // Fresh items have State 0 and default times. After each init every slot is therefore
            // drawn disabled until RefreshData supplies real items.
            orderTimeItems = new List<orderItem>();
            orderTimeItemRects.Clear();
            orderTimeItemRounds.Clear();
            int itemindex = 0;
            for (int i = 0; i < 4; i++)
            {
                for (int x = 0; x < 5; x++)
                {
                    orderItem item = new orderItem();
                    int daytimex = btnPreWeek.Left + x * (dayTimeOffestX + orderTimeSize.Width);
                    int daytimey = top + i * (dayTimeOffestY + orderTimeSize.Height);
                    item.Row = i;
                    item.Col = x;
                    item.Index = itemindex;
                    Rectangle rect = new Rectangle(daytimex, daytimey, orderTimeSize.Width, orderTimeSize.Height);

                    // For a 45 px slot the corner size passed is 43, which rounds the short sides
                    // almost into half circles.
                    GraphicsPath path = GetRoundedRectPath(rect, rect.Height-2);
                    orderTimeItems.Add(item);
                    orderTimeItemRects.Add(rect);
                    orderTimeItemRounds.Add(path);


                    itemindex++;
                }
            }

            //日期设置

            int selectedWeekIndex = ((int)currentDate.DayOfWeek == 0 ? 6 : ((int)currentDate.DayOfWeek - 1));
            selectWeekIndex = selectedWeekIndex;
            orderDayInfo day = new orderDayInfo();
            // The selected day keeps currentDate as it is, time included, while the loops below
            // cut the other days to midnight.
            day.Date = this.currentDate;
            weekdayInfos[selectedWeekIndex] = day;
            headerStartIndex = selectedWeekIndex - 1;
               
            for (; headerStartIndex >= 0; headerStartIndex--)
            {
                orderDayInfo dayInfo = new orderDayInfo();
                dayInfo.Date = this.currentDate.AddDays(headerStartIndex - selectedWeekIndex);
                dayInfo.Date = new DateTime(dayInfo.Date.Year, dayInfo.Date.Month, dayInfo.Date.Day);
                weekdayInfos[headerStartIndex] = dayInfo;
            }
            headerStartIndex = selectedWeekIndex + 1;
            for (; headerStartIndex <= 6; headerStartIndex++)
            {
                orderDayInfo dayInfo = new orderDayInfo();
                dayInfo.Date = this.currentDate.AddDays(headerStartIndex - selectedWeekIndex);
                dayInfo.Date = new DateTime(dayInfo.Date.Year, dayInfo.Date.Month, dayInfo.Date.Day);
                weekdayInfos[headerStartIndex] = dayInfo;
            }
        }

        /// <summary>
        /// Marshals to the UI thread when called from another thread. It then returns to today and
        /// rebuilds the layout, which also blanks the slots.
        /// </summary>
        public void Reset()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(Reset));
            }
            else
            {
                currentDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                init();
            }
        }

        /// <summary>
        /// Stores the caller's list itself, so later clicks change State on the caller's own items.
        /// The list is matched to the 20 grid cells by position, so it should hold at most 20 items
        /// in row-major order. Refresh repaints at once rather than waiting for the next paint
        /// message.
        /// </summary>
        public void RefreshData(List<orderItem> datas)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    RefreshData(datas);
                }));
            }
            else
            {
                orderTimeItems = datas;
                this.Refresh();
            }
        }

        /// <summary>
        /// Returns the weekday label for a Monday-first index; any other value gives an empty
        /// string.
        /// </summary>
        private string getHeaderText(int i)
        {
            if (i == 6)
            {
                return "周日";
            }
            else if (i == 0)
            {
                return "周一";
            }
            else if (i == 1)
            {
                return "周二";
            }
            else if (i == 2)
            {
                return "周三";
            }
            else if (i == 3)
            {
                return "周四";
            }
            else if (i == 4)
            {
                return "周五";
            }
            else if (i == 5)
            {
                return "周六";
            }
            return "";
        }


        /// <summary>
        /// radius is used as the diameter of each corner arc. The right and bottom arcs sit 3 px
        /// further in, so the shape ends 3 px inside rect on those sides. For a 135x45 slot at
        /// (50,100), the right arcs start at x 139 and the bottom arcs at y 99.
        /// </summary>
        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();

            // 左上角  
            path.AddArc(arcRect, 180, 90);

            // 右上角  
            arcRect.X = rect.Right - diameter-3;
            path.AddArc(arcRect, 270, 90);

            // 右下角  
            arcRect.Y = rect.Bottom - diameter-3;
            path.AddArc(arcRect, 0, 90);

            // 左下角  
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);

            // Closing the figure adds the straight left edge back to the start of the first arc.
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Draws the header first, then the content background, then each slot. Any exception is
        /// written to the console and drawing stops there, but base.OnPaint still runs.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            try
            {
                for (int i = 0; i < weekdayInfos.Length; i++)
                {
                    //画上边的时间日期
                    string weektext = getHeaderText(i);
                    string datetext = weekdayInfos[i].Date.ToString("MM-dd");
                    SizeF weekFontSize = TextRenderer.MeasureText(weektext, this.headerWeekFont);
                    SizeF dateFontSize = TextRenderer.MeasureText(datetext, this.headerdateFont);

                    // The weekday label sits just above the column's vertical middle, nudged 2 px
                    // right, and the MM-dd date sits just below that middle.
                    Point pt1 = new Point(weekdaysRects[i].X + (weekdaysRects[i].Width - (int)weekFontSize.Width) / 2 + 2,
                        weekdaysRects[i].Y + weekdaysRects[i].Height / 2 - (int)weekFontSize.Height);

                    Point pt2 = new Point(weekdaysRects[i].X + (weekdaysRects[i].Width - (int)dateFontSize.Width) / 2,
                        weekdaysRects[i].Y + weekdaysRects[i].Height / 2);


                    // Both header texts of the selected day use the accent colour.
                    Color innerTextColor = (i == selectWeekIndex ? this.headerFontSelectedColor : this.headerFontColor);

                    Brush brush = new SolidBrush(innerTextColor);
                    try
                    {
                        e.Graphics.DrawString(weektext, this.headerWeekFont, brush, pt1);
                        e.Graphics.DrawString(datetext, this.headerdateFont, brush, pt2);
                    }
                    finally
                    {
                        if(brush!=null)brush.Dispose();
                    }
                }

                // Measured once for a fixed sample, so all slot labels share one offset.
                // HH:mm-HH:mm labels have the same character count as the sample.
                SizeF timetextsize = TextRenderer.MeasureText("00:00-00:00", this.calendarFont);
                //画底下的时间框

                Rectangle contentRect = new Rectangle(0, weekdaysRects[0].Bottom, this.Width, this.Bottom- weekdaysRects[0].Bottom);
                Brush fillContentBrush = new SolidBrush(contentframeColor);
                try
                {
                    e.Graphics.FillRectangle(fillContentBrush, contentRect);
                }
                finally
                {
                    if (fillContentBrush != null) fillContentBrush.Dispose();
                }

                for (int i = 0; i < orderTimeItems.Count; i++)
                {
                    Color fillItemColor;
                    Color fontItemColor;
                    // State 0 or 3 draws disabled grey and 1 draws white. Any other value, such as
                    // 2 after a click, draws the accent colour with white text.
                    if (orderTimeItems[i].State == 0|| orderTimeItems[i].State == 3)
                    {
                        fillItemColor = this.itemDisabledColor;
                        fontItemColor = this.innertimeFontDisabledColor;
                    }
                    else if (orderTimeItems[i].State == 1)
                    {
                        fillItemColor = this.itemColor;
                        fontItemColor = this.innertimeFontColor;
                    }
                    else
                    {
                        fillItemColor = this.itemSelectedColor;
                        fontItemColor = this.innertimeFontSelectedColor;
                    }


                    Brush fullbackBrush = new SolidBrush(fillItemColor);
                    Brush innerBrush = new SolidBrush(fontItemColor);
                    // The rounded path fills the slot, but the text is centred on the plain
                    // rectangle.
                    e.Graphics.FillPath(fullbackBrush, orderTimeItemRounds[i]);
                    Point pt = new Point(orderTimeItemRects[i].X + (orderTimeItemRects[i].Width - (int)timetextsize.Width) / 2,
                        orderTimeItemRects[i].Y + (orderTimeItemRects[i].Height - (int)timetextsize.Height) / 2);
                    e.Graphics.DrawString(orderTimeItems[i].Text, this.calendarFont, innerBrush, pt);
                    fullbackBrush.Dispose();
                    innerBrush.Dispose();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            base.OnPaint(e);
        }

        /// <summary>
        /// Jumps from the displayed Monday to the next Monday (Monday the 3rd becomes Monday the
        /// 10th), so init selects Monday. The rebuild also blanks the slots.
        /// </summary>
        private void btnNextWeek_Click(object sender, EventArgs e)
        {
            this.CurrentDate = this.weekdayInfos[0].Date.AddDays(7);
            init();
            this.Invalidate();
            if (this.DaySelectedChangeEvent != null)
            {
                DaySelectedChangeEvent(currentDate,true);
            }
        }

        /// <summary>
        /// Mirrors next-week navigation, seven days back.
        /// </summary>
        private void btnPreWeek_Click(object sender, EventArgs e)
        {
            this.CurrentDate = this.weekdayInfos[0].Date.AddDays(-7);
            init();
            this.Invalidate();
            if (this.DaySelectedChangeEvent != null)
            {
                DaySelectedChangeEvent(currentDate, true);
            }
        }

        /// <summary>
        /// Header columns are tested first, and a click on the already selected day is ignored. A
        /// day click only moves the selection and currentDate, keeping the week and slots, and it
        /// returns before any slot is tested.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            for (int i = 0; i < weekdaysRects.Length; i++)
            {
                if (weekdaysRects[i].Contains(e.Location) && selectWeekIndex!=i)
                {
                    selectWeekIndex = i;
                    this.CurrentDate = this.weekdayInfos[i].Date;
                    this.Invalidate();
                    if (this.DaySelectedChangeEvent != null)
                    {
                        DaySelectedChangeEvent(currentDate, false);
                    }
                    return;
                }
            }
            for (int i = 0; i < orderTimeItems.Count; i++)
            {
                if (orderTimeItemRects[i].Contains(e.Location))
                {
                    // Slots toggle only while a handler is subscribed, and states 0 and 3 never
                    // change. State is set before the event is raised, so the handler sees the new
                    // value. Only that slot's area is repainted.
                    if (ItemSelectedChangeEvent != null)
                    {
                        if (orderTimeItems[i].State == 1)
                        {
                            orderTimeItems[i].State = 2;
                            ItemSelectedChangeEvent(orderTimeItems[i], true);
                            this.Invalidate(orderTimeItemRects[i]);
                        }
                        else if (orderTimeItems[i].State == 2)
                        {
                            orderTimeItems[i].State = 1;
                            ItemSelectedChangeEvent(orderTimeItems[i], false);
                            this.Invalidate(orderTimeItemRects[i]);
                        }
                    }
                }
            }
            base.OnMouseClick(e);
        }

        /// <summary>
        /// Shows the hand cursor over any header column or slot rectangle, including disabled slots
        /// and the selected day.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            bool hiteffect = false;
            for (int i = 0; i < weekdaysRects.Length; i++)
            {
                if (weekdaysRects[i].Contains(e.Location))
                {
                    hiteffect = true;
                }
            }
            for (int i = 0; i < orderTimeItems.Count; i++)
            {
                if (orderTimeItemRects[i].Contains(e.Location))
                {
                    hiteffect = true;
                }
            }
            this.Cursor = (hiteffect?Cursors.Hand:Cursors.Arrow);
            base.OnMouseMove(e);
        }


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnPreWeek = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.btnNextWeek = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.SuspendLayout();
            // 
            // btnPreWeek
            // 
            this.btnPreWeek.BackColor = System.Drawing.Color.Transparent;
            this.btnPreWeek.ButtonText = null;
            this.btnPreWeek.Enable = true;
            this.btnPreWeek.FillBackColor = System.Drawing.Color.Transparent;
            this.btnPreWeek.FillDisableColor = System.Drawing.Color.Transparent;
            this.btnPreWeek.FillFocusColor = System.Drawing.Color.Transparent;
            this.btnPreWeek.FillSelectColor = System.Drawing.Color.Transparent;
            this.btnPreWeek.FontColor = System.Drawing.Color.Black;
            this.btnPreWeek.HoverFontColor = System.Drawing.Color.Black;
            this.btnPreWeek.ImageContentSize = new System.Drawing.Rectangle(0, 0, 10, 18);
            this.btnPreWeek.IsSelectd = false;
            this.btnPreWeek.LoadingGif = null;
            this.btnPreWeek.Location = new System.Drawing.Point(50, 20);
            this.btnPreWeek.Name = "btnPreWeek";
            this.btnPreWeek.Radius = 0;
            this.btnPreWeek.SelectFontColor = System.Drawing.Color.Black;
            this.btnPreWeek.Size = new System.Drawing.Size(10, 18);
            this.btnPreWeek.TabIndex = 0;
            this.btnPreWeek.TextContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnPreWeek.TextFont = new System.Drawing.Font("宋体", 15F);
            this.btnPreWeek.TextHorizonAlign = BaseButton2.HorizonAlign.Middle;
            this.btnPreWeek.TextIcon = global::YxFudao_PC.Properties.Resources.arrowleft;
            this.btnPreWeek.TextVerticalAlign = BaseButton2.VerticalAlign.Middle;
            this.btnPreWeek.TooTtipString = "";
            this.btnPreWeek.Click += new System.EventHandler(this.btnPreWeek_Click);
            // 
            // btnNextWeek
            // 
            this.btnNextWeek.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNextWeek.BackColor = System.Drawing.Color.Transparent;
            this.btnNextWeek.ButtonText = null;
            this.btnNextWeek.Enable = true;
            this.btnNextWeek.FillBackColor = System.Drawing.Color.Transparent;
            this.btnNextWeek.FillDisableColor = System.Drawing.Color.Transparent;
            this.btnNextWeek.FillFocusColor = System.Drawing.Color.Transparent;
            this.btnNextWeek.FillSelectColor = System.Drawing.Color.Transparent;
            this.btnNextWeek.FontColor = System.Drawing.Color.Black;
            this.btnNextWeek.HoverFontColor = System.Drawing.Color.Black;
            this.btnNextWeek.ImageContentSize = new System.Drawing.Rectangle(0, 0, 10, 18);
            this.btnNextWeek.IsSelectd = false;
            this.btnNextWeek.LoadingGif = null;
            this.btnNextWeek.Location = new System.Drawing.Point(790, 20);
            this.btnNextWeek.Name = "btnNextWeek";
            this.btnNextWeek.Radius = 0;
            this.btnNextWeek.SelectFontColor = System.Drawing.Color.Black;
            this.btnNextWeek.Size = new System.Drawing.Size(10, 18);
            this.btnNextWeek.TabIndex = 1;
            this.btnNextWeek.TextContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnNextWeek.TextFont = new System.Drawing.Font("宋体", 15F);
            this.btnNextWeek.TextHorizonAlign = BaseButton2.HorizonAlign.Middle;
            this.btnNextWeek.TextIcon = global::YxFudao_PC.Properties.Resources.arrowright;
            this.btnNextWeek.TextVerticalAlign = BaseButton2.VerticalAlign.Middle;
            this.btnNextWeek.TooTtipString = "";
            this.btnNextWeek.Click += new System.EventHandler(this.btnNextWeek_Click);
            // 
            // ucOrderClassCalendar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnNextWeek);
            this.Controls.Add(this.btnPreWeek);
            this.Name = "ucOrderClassCalendar";
            this.Size = new System.Drawing.Size(856, 432);
            this.ResumeLayout(false);

        }


        #endregion
    }
}
