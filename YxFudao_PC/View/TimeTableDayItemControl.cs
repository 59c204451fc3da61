/*
 * Draws one day cell of a month timetable on a panel that fills the control, and tracks whether
 * that cell is highlighted. RefreshDayInfo stores the date and builds the day text and the
 * optional class-count text. It also records whether the date falls in the displayed month, then
 * invalidates the panel. The panel's Paint handler reads that shared state and the highlight flag
 * to pick colors and decide whether to fill a circle. Mouse enter shows the circle, mouse leave
 * hides it unless the cell is selected, and a click selects the cell and then raises
 * ItemClickHandler; cells outside the displayed month ignore all three.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.View
{
    public class TimeTableDayItemControl : UserControl
    {
        /// <summary>
        /// Set only by RefreshDayInfo; Paint uses its day of week to gray out Saturday and Sunday
        /// numbers.
        /// </summary>
        public DateTime curDt;
        /// <summary>
        /// Raised by a click only on days in the selected month, after the cell is already marked
        /// selected, with the panel as sender.
        /// </summary>
        public EventHandler ItemClickHandler;
        private Panel pB_Info;
        /// <summary>
        /// Compares year, month and day only, so the time of day is ignored; for example 23:59 and
        /// 08:00 on the same date both give true.
        /// </summary>
        public bool IsToday
        {
            get
            {
                if (curDt.Year == DateTime.Now.Year && curDt.Month == DateTime.Now.Month && curDt.Day == DateTime.Now.Day)
                {
                    return true;
                }
                else
                    return false;
            }
        }
        private Color SelectedBackGroundColor = UtilityHelper.UIThemeColor.MainUIColor;
        private Color SelectedFontColor = Color.White;
        private Color DayNumFontDefaultColor = Color.FromArgb(255, 0x33, 0x33, 0x33);
        private Color ClassNumFontDefaultColor = UtilityHelper.UIThemeColor.MainUIColor;
        private Color NoneThisMonthColor = Color.FromArgb(255, 0xD9, 0xD9, 0xD9);
        private Color WeekendDayNumFontColor = Color.FromArgb(255, 0x99, 0x99, 0x99);
        private Font DayNumFont = new Font("Microsoft Sans Serif", 18, FontStyle.Regular, GraphicsUnit.Pixel);
        private Font ClassNumFont = new Font("Microsoft Sans Serif", 12, FontStyle.Regular, GraphicsUnit.Pixel);
        /// <summary>
        /// Stays empty until RefreshDayInfo runs, and while both texts are empty Paint returns
        /// without drawing.
        /// </summary>
        private string dayString = "";
        private string classNumString = "";
        /// <summary>
        /// Starts true, so a cell that has never been refreshed still reacts to hover and click.
        /// </summary>
        public bool IsDayInSelectedMon = true;
        /// <summary>
        /// The lasting selection, changed only through SetSelected; the next field is the flag
        /// Paint reads, which hover also sets for a while.
        /// </summary>
        public bool IsCurCtrlHasBeenSelected = false;
        private bool _IsShowEcliseBackGround = false;
        private IContainer components = null;

        public TimeTableDayItemControl()
        {
            InitializeComponent();
            // These styles apply to the user control itself, while all the drawing happens in the
            // child panel's Paint handler.
            this.SetStyle(
            ControlStyles.UserPaint |
            ControlStyles.OptimizedDoubleBuffer | // 可能导致 组件之间的背景不能透明
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.DoubleBuffer |
            ControlStyles.ResizeRedraw
            , true
            );
            this.UpdateStyles();           // 在此方法的最后调用  SetStyle
        }



        /// <summary>
        /// 刷新天信息
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="selectedyear"></param>
        /// <param name="selectedmon"></param>
        /// <param name="classnum"></param>
        public void RefreshDayInfo(DateTime dt, int selectedyear, int selectedmon, int classnum)
        {
            curDt = dt;
            DateTime now = DateTime.Now;
            if (curDt.Year == now.Year && curDt.Month == now.Month && curDt.Day == now.Day)
            {
                dayString = "今";
            }
            else
            {
                dayString = curDt.Day.ToString();
            }

            // Zero or a negative count gives an empty string, so no second line is drawn; a count
            // of 3 gives "3节".
            if (classnum > 0)
            {
                classNumString = classnum + "节";
            }
            else
            {
                classNumString = "";
            }

            // Month and year must both match; January 31 shown in a February grid of the same year
            // gives false, so it is drawn dimmed and ignores the mouse.
            if (dt.Month == selectedmon && dt.Year == selectedyear)
            {
                IsDayInSelectedMon = true;
            }
            else
            {
                IsDayInSelectedMon = false;
            }
            // Only schedules a repaint; the new texts and flags show up on the panel's next paint.
            pB_Info.Invalidate();
        }

        /// <summary>
        /// 设置选中
        /// </summary>
        /// <param name="val"></param>
        public void SetSelected(bool val)
        {
            // Changes only this cell; false also removes the circle at once, even while the mouse
            // is still over the cell.
            IsCurCtrlHasBeenSelected = val;
            _IsShowEcliseBackGround = val;
            pB_Info.Invalidate();
        }

        /// <summary>
        /// Repaints with the current state without changing any flag.
        /// </summary>
        public void RefreshPB()
        {
            pB_Info.Invalidate();
        }

        /// <summary>
        /// 尺寸改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimeTableDayItemControl_SizeChanged(object sender, EventArgs e)
        {

        }

        private void pB_Info_Paint(object sender, PaintEventArgs e)
        {
            if (string.IsNullOrEmpty(dayString) && string.IsNullOrEmpty(classNumString))
                return;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

            #region 文本绘制
            Font drawfont = DayNumFont;
            SizeF daySize = e.Graphics.MeasureString(dayString, DayNumFont);

            SizeF classSize = new SizeF(0, 0);
            if (!string.IsNullOrEmpty(classNumString))
            {
                classSize = e.Graphics.MeasureString(classNumString, ClassNumFont);
            }

            // The day text sits 5 pixels above center and the class text goes directly below it;
            // on a 138x88 panel with a 20x22 day text, daypoint is (59, 28) and classpoint's Y is
            // 50.
            float offsetY = 5;
            PointF daypoint = new PointF((pB_Info.Width - daySize.Width) / 2, (pB_Info.Height - daySize.Height) / 2 - offsetY);
            PointF classpoint = new PointF((pB_Info.Width - classSize.Width) / 2, daypoint.Y + daySize.Height);
            #endregion

            // There are three cases: in-month and highlighted, in-month and plain, or outside the
            // month.
            if (IsDayInSelectedMon) // is selected month
            {
                // 如果 选中
                if (_IsShowEcliseBackGround)
                {
                    Pen p = new Pen(SelectedBackGroundColor);
                    Brush bh = new SolidBrush(SelectedBackGroundColor);

                    #region 绘制外部圆圈背景
                    // The circle is centered on the panel whatever the text size; on a 138x88
                    // panel its bounds are (47, 22, 44, 44).
                    int r = 22;
                    var rectum = new Rectangle(pB_Info.Width / 2 - r, pB_Info.Height / 2 - r, 2 * r, 2 * r);
                    // The outline is drawn first and then filled in the same color, so the whole
                    // disc is one solid color.
                    e.Graphics.DrawEllipse(p, rectum);
                    e.Graphics.FillEllipse(bh, rectum);
                    #endregion

                    #region 绘制文本
                    Brush fb = new SolidBrush(SelectedFontColor);
                    e.Graphics.DrawString(dayString, DayNumFont, fb, daypoint);
                    if (!string.IsNullOrEmpty(classNumString))
                    {
                        e.Graphics.DrawString(classNumString, ClassNumFont, fb, classpoint);
                    }
                    #endregion
                }
                else
                {
                    Brush fb = new SolidBrush(DayNumFontDefaultColor);
                    Brush cb = new SolidBrush(ClassNumFontDefaultColor);

                    // Today is matched by its text, so it uses the class color even when it falls
                    // on a weekend and never gets the weekend gray.
                    if (dayString == "今")
                    {
                        // 今天 则绘制课程颜色
                        e.Graphics.DrawString(dayString, DayNumFont, cb, daypoint);
                    }
                    else
                    {
                        //周六 和  周日 要加灰色
                        if (curDt.DayOfWeek == DayOfWeek.Saturday || curDt.DayOfWeek == DayOfWeek.Sunday)
                        {
                            fb = new SolidBrush(WeekendDayNumFontColor);
                        }
                        e.Graphics.DrawString(dayString, DayNumFont, fb, daypoint);
                    }
                    // In the plain state the class count always uses the class color, whatever
                    // color the day number has.
                    if (!string.IsNullOrEmpty(classNumString))
                    {
                        e.Graphics.DrawString(classNumString, ClassNumFont, cb, classpoint);
                    }
                }
            }
            else
            {
                // Outside the month both lines share one dimmed color and no circle is drawn, even
                // if a highlight flag is still set.
                Brush fb = new SolidBrush(NoneThisMonthColor);
                e.Graphics.DrawString(dayString, DayNumFont, fb, daypoint);

                if (!string.IsNullOrEmpty(classNumString))
                {
                    e.Graphics.DrawString(classNumString, ClassNumFont, fb, classpoint);
                }
            }
        }

        /// <summary>
        /// 鼠标进入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pB_Info_MouseEnter(object sender, EventArgs e)
        {
            // Days outside the displayed month get no hover circle.
            if (!IsDayInSelectedMon)
                return;
            _IsShowEcliseBackGround = true;
            pB_Info.Invalidate();
        }
        /// <summary>
        /// 鼠标移出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pB_Info_MouseLeave(object sender, EventArgs e)
        {
            if (!IsDayInSelectedMon)
                return;

            // A selected cell keeps its circle after the pointer leaves; only an unselected cell
            // loses it.
            if (!IsCurCtrlHasBeenSelected)
            {
                _IsShowEcliseBackGround = false;
            }
            pB_Info.Invalidate();
        }
        /// <summary>
        /// 单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pB_Info_Click(object sender, EventArgs e)
        {
            // Clicks on days outside the month neither select the cell nor raise ItemClickHandler.
            if (!IsDayInSelectedMon)
                return;

            SetSelected(true);

            if (ItemClickHandler != null)
            {
                ItemClickHandler(sender, e);
            }
        }

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base class dispose the
        /// child panel and the handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel fills the control, so it receives every click, hover and paint, and its four
        /// handlers are hooked up here.
        /// </summary>
        private void InitializeComponent()
        {
            this.pB_Info = new Panel();
            this.SuspendLayout();
            // 
            // pB_Info
            // 
            this.pB_Info.Dock = DockStyle.Fill;
            this.pB_Info.Location = new Point(0, 0);
            this.pB_Info.Name = "pB_Info";
            this.pB_Info.Size = new Size(138, 88);
            this.pB_Info.TabIndex = 1;
            this.pB_Info.Click += new EventHandler(this.pB_Info_Click);
            this.pB_Info.Paint += new PaintEventHandler(this.pB_Info_Paint);
            this.pB_Info.MouseEnter += new EventHandler(this.pB_Info_MouseEnter);
            this.pB_Info.MouseLeave += new EventHandler(this.pB_Info_MouseLeave);
            // 
            // TimeTableDayItemControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.pB_Info);
            this.Margin = new Padding(0);
            this.Name = "TimeTableDayItemControl";
            this.Size = new Size(138, 88);
            this.SizeChanged += new EventHandler(this.TimeTableDayItemControl_SizeChanged);
            this.ResumeLayout(false);
        }
    }
}
