/*
 * Draws a month calendar by hand as a Monday-first grid of 7 columns by 6 rows, padded with the
 * last days of the previous month and the first days of the next. InitDate builds the cells for
 * currentDate, RefreshData loads that month's lessons on a worker thread and attaches them to the
 * cells, and OnPaint, OnMouseMove and OnMouseClick paint and hit-test those same cells. Folding
 * shows only one row (temfoldrows, which holds the same dayInfo2 objects as days), and the arrow
 * buttons then step by week, rebuilding the grid when the week crosses into another month. A side
 * panel shows the selected date large, and the control listens for "FinishAckClass" messages to
 * drop finished lessons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.ProcessV2.ClassTable;
using YxFudao_PC.Properties;

namespace YxFudao_PC.ComponentV2.ClassTable
{
    /// <summary>
    /// Signature of SelectDayChangeEvent; it receives the grid cell that became selected.
    /// </summary>
    public delegate void SelectDayChangeDlg(dayInfo2 daySelect);
    public partial class ucCalendar2 : UserControl,TalveLix.Component.IUIMessageHandler
    {
        /// <summary>
        /// Backing delegate for SelectDayChangeEvent; RefreshData and OnMouseClick invoke it
        /// directly after a null check.
        /// </summary>
        SelectDayChangeDlg selectDayChangeHandler;
        public event SelectDayChangeDlg SelectDayChangeEvent
        {
            // Builds the combined delegate from a snapshot and retries until no other thread
            // replaced the field between the read and the swap, so concurrent subscriptions are
            // not lost.
            add
            {
                SelectDayChangeDlg zyHandler;
                SelectDayChangeDlg oldHandler;
                do
                {
                    oldHandler = this.selectDayChangeHandler;
                    zyHandler = (SelectDayChangeDlg)Delegate.Combine(oldHandler, value);
                }
                while (Interlocked.CompareExchange<SelectDayChangeDlg>(ref this.selectDayChangeHandler, zyHandler, oldHandler) != oldHandler);
            }
            // Same compare-and-swap retry as add, so an unsubscribe racing another add or remove
            // still takes effect.
            remove
            {
                SelectDayChangeDlg zyHandler;
                SelectDayChangeDlg oldHandler;
                do
                {
                    oldHandler = this.selectDayChangeHandler;
                    zyHandler = (SelectDayChangeDlg)Delegate.Remove(oldHandler, value);
                }
                while (Interlocked.CompareExchange<SelectDayChangeDlg>(ref this.selectDayChangeHandler, zyHandler, oldHandler) != oldHandler);
            }
        }
        /// <summary>
        /// Only its Year and Month matter: InitDate builds the grid for that month, and the fold
        /// and click logic compare cells against it.
        /// </summary>
        DateTime currentDate;//当前时间，用于计算
        DateTime selectDate;

        /// <summary>
        /// 获取或设置是否折叠
        /// false为未折叠具体日期，true为折叠具体日期
        /// </summary>
        public bool Fold
        {
            // Returns the stored flag; the setter ignores changes while the grid is empty.
            get
            {
                return fold;
            }
            set
            {
                // Without cells there is no row to fold to and no bottom to size to, so the flag
                // stays as it was.
                if (days.Count == 0)
                    return;

                fold = value;
                if (fold)
                {
                    // Folding always jumps to the row that contains today, or row 0 if today is
                    // not in the grid, even after week navigation.
                    DateTime dateTime = DateTime.Now;
                    refreshFoldweek(dateTime);
                    pnlCalenderBig.Visible = false;
                    pnlCalenderSmall.Visible = true;
                    // The control shrinks to just the one row plus a 10 px margin.
                    this.Height = temfoldrows[0].FoldZone.Bottom + 10;
                }
                else
                {
                    pnlCalenderBig.Visible = true;
                    pnlCalenderSmall.Visible = false;
                    // days is sorted by row and column, so its last entry is the bottom-right
                    // cell; with the default geometry row 5 ends at 122 + 58 * 5 + 58 = 470,
                    // giving a height of 480.
                    this.Height = days[days.Count - 1].Zone.Bottom + 10;
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// Setting it also rewrites the big day number, the weekday label and the small
        /// "MM/dd/weekday" label, so it must run on the UI thread.
        /// </summary>
        public DateTime SelectDate
        {
            get
            {
                return selectDate;
            }
            set
            {
                selectDate = value;
                lblCalendarBigDay.Text = string.Empty;                
                lblCalendarBigDay.Text = selectDate.Day.ToString();

                // DayOfWeek counts Sunday as 0; this remaps to the Monday-first index used by
                // getHeaderText, e.g. Sunday 0 -> 6, Monday 1 -> 0, Saturday 6 -> 5.
                int w = (int)selectDate.DayOfWeek;
                w = w == 0 ? 6 : w - 1;
                lblCalendarBigWeekDay.Text = getHeaderText(w);
                // The small label reuses the weekday text just computed, e.g. "08/23/" followed by
                // the Saturday header.
                lblCalenderSmallDate.Text = selectDate.ToString("MM/dd/") + lblCalendarBigWeekDay.Text ;
            }
        }
        #region 设置属性
        /// <summary>
        /// Header cells for the seven weekdays, index 0 being Monday; InitDate fills them and
        /// getCalendarZone uses the first and last as the grid's left and right edges.
        /// </summary>
        Rectangle[] weekHeaderZones = new Rectangle[7];
        /// <summary>
        /// All 42 grid cells in row-then-column order once InitDate has run; cleared and rebuilt on
        /// every month change.
        /// </summary>
        List<dayInfo2> days = new List<dayInfo2>();
        /// <summary>
        /// Last hovered cell position, -1 when none; OnMouseMove repaints only when this pair
        /// changes.
        /// </summary>
        int currentHoverRowIndex = -1;
        int currentHoverColIndex = -1;
        /// <summary>
        /// The seven cells of the folded row, taken from days by refreshFoldweek, so selection and
        /// hover flags are shared with days.
        /// </summary>
        List<dayInfo2> temfoldrows = new List<dayInfo2>();
        private int currentfoldrow = 0;
        private bool fold=false;
        private Color selectcolor = Color.FromArgb(32, 151, 255);
        private Color hovercolor = Color.FromArgb(109, 114, 121);
        private Color bottomFontColor = Color.FromArgb(0, 119, 240);
        private Color bottomFontRectangleColor = Color.FromArgb(227, 236, 255);
        private Color noNowMonthBottomFontColor = Color.FromArgb(192, 196, 204);
        private Color noNowMonthBottomFontRectangleColor = Color.FromArgb(242, 242, 242);
        /// <summary>
        /// Side length of the date panel when the parent form is not maximized.
        /// </summary>
        private int calendarboardsmallsize = 194;//日历小盘的小大，仅展现本月情况下的建议设置
        /// <summary>
        /// Side length of the date panel when the parent form is maximized and there is room to the
        /// right of the grid.
        /// </summary>
        private int calendarboardsbigsize = 350;//日历小盘的小大，仅展现本月情况下的建议设置
        /// <summary>
        /// Fill color of the date panels' rounded background, chosen by user type in the Load
        /// handler.
        /// </summary>
        private Color pnlCalender = Color.White;


        /// <summary>
        /// Grid geometry in pixels: headers sit at y = 64, each column is 90 wide, and day rows are
        /// itemheight + 8 = 58 high starting one header height plus 8 below the headers.
        /// </summary>
        int startx = 25;
        int starty =64;
        int itemwidth = 90;
        int itemheight = 50;
        /// <summary>
        /// The selected cell; set by clicks and by RefreshData when it selects today, and passed to
        /// the event handlers.
        /// </summary>
        public dayInfo2 SelectDay = null;
        #endregion
        public ucCalendar2()
        {
            InitializeComponent();
            // The control paints everything itself, double-buffered and repainted on resize, which
            // OnPaint relies on.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Teachers get a blue palette and everyone else a red one; these colors drive
            // selection circles, hover circles and the lesson-count pills in paintDay.
            if (Global.utype == UserType.teacher)
            {
                selectcolor = Color.FromArgb(32, 151, 255);
                hovercolor = Color.FromArgb(242, 247, 255);
                bottomFontColor = Color.FromArgb(32, 151, 255);
                bottomFontRectangleColor= Color.FromArgb(227, 236, 255);
            }
            else
            {
                selectcolor = Color.FromArgb(255, 77, 43);
                hovercolor = Color.FromArgb(255, 244, 242);
                bottomFontColor = Color.FromArgb(255, 77, 43);
                bottomFontRectangleColor = Color.FromArgb(255, 233, 228);
            }
            // Registers for dispatcher messages; IsInterestEvent and HandleMessage below decide
            // which ones are acted on.
            TalveLix.Component.UIMessageDisptcher.Instance.RegisterMessageHandler(this);
        }
        /// <summary>
        /// Bounding box of the headers plus the visible day rows, used to place the date panel to
        /// the right of the grid; empty when there are no cells yet.
        /// </summary>
        private Rectangle getCalendarZone()
        {
            if (days!=null&&days.Count>0)
            {
                Rectangle rectangle = new Rectangle();
                rectangle.X = weekHeaderZones[0].Left;
                rectangle.Y = weekHeaderZones[0].Top;
                // With the default geometry the width is (25 + 90 * 7) - 25 = 630.
                rectangle.Width = weekHeaderZones[6].Right - rectangle.X;
                // The height reaches only the folded row when folded, otherwise the last row of
                // the month.
                rectangle.Height = fold? temfoldrows[0].FoldZone.Bottom- rectangle.Y : days[days.Count - 1].Zone.Bottom - rectangle.Y;
                return rectangle;
            }
            else
                return new Rectangle(0,0,0,0);
        }
        private void ucCalendar2_Load(object sender, EventArgs e)
        {
            
            // Starts by showing today in the date panel; the grid itself is built by Reset, not
            // here.
            SelectDate = DateTime.Now;

            if (Global.utype == UserType.teacher)
            {
                lblCalendarBigDay.ForeColor =  Color.FromArgb(65, 80, 129);
                lblCalendarBigWeekDay.ForeColor = Color.FromArgb(65, 80, 129);
                pnlCalender = Color.FromArgb(242, 247, 255);
            }
            else
            {
                lblCalendarBigDay.ForeColor = Color.FromArgb(74, 48, 48);
                lblCalendarBigWeekDay.ForeColor = Color.FromArgb(74, 48, 48);
                pnlCalender = Color.FromArgb(255, 249, 248);
            }
        }
        /// <summary>
        /// Returns the control to today's month, unfolded, and reloads its lessons; callers on
        /// other threads are marshalled to the UI thread first.
        /// </summary>
        public void Reset(bool showloading=false)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker) delegate { Reset(showloading); });
            }
            else
            {
                temfoldrows.Clear();
                days.Clear();
                currentDate = DateTime.Now;
                SelectDate = DateTime.Now;
                // InitDate must run before RefreshData so the lessons have cells to attach to;
                // RefreshData then completes asynchronously after Fold is already false.
                InitDate();
                RefreshData(showloading);
                Fold = false;
            }

        }
        /// <summary>
        /// Loads the lessons of currentDate's month on a new background thread and attaches them to
        /// the cells; the method returns at once.
        /// </summary>
        public void RefreshData(bool isloading=false)
        {
            Thread tshow = new Thread(delegate ()
            {
                try
                {
                    if (isloading)
                    {
                        // The loading overlay is shown and closed only around the service call,
                        // and only when asked for.
                        Common.FrmLoading.Instance.ShowLoading(this, true);
                    }
                    // Teachers and other users use different service calls, both keyed by the year
                    // and month being shown.
                    YxFudao_PC.Model.ProcessResult rst = Global.utype == UserType.teacher ? CtProcessManager.Instance.GetTeacherTimeCalendar(currentDate.Year, currentDate.Month) : CtProcessManager.Instance.GetStudentCalendar(currentDate.Year, currentDate.Month);
                    if (isloading)
                    {
                        Common.FrmLoading.Instance.CloseLoading();
                    }
                    if (rst.Code == TalveLix.Http.ResultCode.Sucess)
                    {
                        // Every cell's lesson list is emptied first so that a reload does not
                        // duplicate lessons.
                        days.ForEach(p=>p.OrderList.Clear());
                        List<TimeTableMeta> ttms = rst.AttachData as List<TimeTableMeta>;
                        for(int i=0;i<ttms.Count;i++)
                        {
                            var ttm = ttms[i];
                            // A lesson goes to the cell with the same calendar date as its
                            // StartTime; lessons whose date is none of the 42 cells are dropped.
                            dayInfo2 dayinfo = days.Find(p => p.Year == ttm.StartTime.Year && p.Month == ttm.StartTime.Month && p.Day == ttm.StartTime.Day);
                            if (dayinfo != null)
                            {
                                dayinfo.OrderList.Add(ttm);
                            }
                        }
                        // Today is selected again only when someone listens to
                        // SelectDayChangeEvent.
                        if (selectDayChangeHandler != null)
                        {
                            // If today is in the grid it becomes the only selected cell, replacing
                            // any earlier selection.
                            dayInfo2 dayinfo = days.Find(p => (p.Year == DateTime.Now.Year && p.Month == DateTime.Now.Month && p.Day == DateTime.Now.Day) ? true : false);
                            if (dayinfo != null)
                            {
                                //已有选中日期
                                dayInfo2 selectdayinfo = days.Find(p => p.IsSelect == true);
                                if(selectdayinfo != null)
                                {
                                    selectdayinfo.IsSelect = false;
                                }
                                dayinfo.IsSelect = true;
                                SelectDay = dayinfo;
                                // SelectDate updates labels, so it is set through Invoke on the UI
                                // thread.
                                this.Invoke((MethodInvoker)delegate () {
                                    SelectDate = new DateTime(SelectDay.Year, SelectDay.Month, SelectDay.Day);
                                });
                                // Unlike OnMouseClick, this raises the event on the worker thread,
                                // so handlers must marshal their own UI work.
                                selectDayChangeHandler(SelectDay);
                            }
                            
                        }
                        // The final repaint shows the newly attached lessons and selection; it
                        // runs only on a successful result.
                        this.Invoke((MethodInvoker)delegate () {
                            this.Refresh();
                        });
                    }
                }
                catch (Exception ex)
                {
                    // Any failure during the load only writes its message to the console, leaving
                    // the cells as they were.
                    Console.WriteLine(ex.Message);
                }
            });
            tshow.Start();
        }
        /// <summary>
        /// Shows the month of SelectDate (the anchor day), unfolded, and loads its lessons.
        /// </summary>
        public void RefreshStartAndEndTimeByAnchorTime()
        {
            // The anchor day picks the month; InitDate uses only its year and month.
            currentDate = SelectDate;
            InitDate();
            RefreshData(true);
            Fold = false;
        }

        private EnterClassConfig enterconfig = null;
        /// <summary>
        /// How long before its start and after its end a lesson may be entered; asked of the
        /// service on the first read, null while it fails.
        /// </summary>
        public EnterClassConfig enterClassConfig
        {
            get
            {
                if (enterconfig == null)
                {
                    // Runs the service call synchronously on the reading thread, the first time
                    // only while it keeps succeeding.
                    YxFudao_PC.Model.ProcessResult pr = Global.utype == UserType.teacher ? CtProcessManager.Instance.GetTeacherTimeConfig() : CtProcessManager.Instance.GetStudentTimeConfig();
                    if (pr.Code == TalveLix.Http.ResultCode.Sucess)
                    {
                        // The result is an int array holding the before window at index 0 and the
                        // after window at index 1.
                        int[] window = (int[])pr.AttachData;
                        enterconfig = new EnterClassConfig() { before = window[0], after = window[1] };
                    }
                }
                return enterconfig;
            }
        }

        /// <summary>
        /// Builds the 42 cells for currentDate's month: previous-month days to fill row 0 before
        /// the 1st, the month itself, and next-month days until row 5 column 6.
        /// </summary>
        private void InitDate()
        {
            days.Clear();
            temfoldrows.Clear();
            for (int i = 0; i < weekHeaderZones.Length; i++)
            {
                // Header cells sit at x = 25 + 90 * i, e.g. Sunday (i = 6) at 565.
                weekHeaderZones[i] = new Rectangle(startx + itemwidth * i, starty , itemwidth, itemheight);
            }
            int daycount = System.DateTime.DaysInMonth(currentDate.Year, currentDate.Month);
          
            // DayOfWeek has Sunday as 0; mapping it to 7 makes weekBegin - 1 a Monday-first
            // column, e.g. September 2020 starts on Tuesday (2), so the 1st goes to column 1.
            int weekBegin = (int)new DateTime(currentDate.Year, currentDate.Month, 1).DayOfWeek;
            weekBegin = weekBegin == 0 ? 7 : weekBegin;
            int rowindex = 0;
            int colindex = weekBegin-1;
            // The day before the 1st gives the previous month and year, handling January back to
            // December.
            DateTime pre = new DateTime(currentDate.Year, currentDate.Month, 1).AddDays(-1);

            // Previous-month days are counted down from its last day, filling columns from just
            // before the 1st back to 0; for September 2020 only column 0 gets August 31, and a
            // month starting on Sunday gets six such days.
            int predaycount = System.DateTime.DaysInMonth(pre.Year, pre.Month);
            //填充上个月的日期(这里的填充上个月的日期是连接上个月周六周日，因为页面设计原因，他们能通过滑动选择上个月的日期)
            for (int i = colindex- 1; i >= 0; i--)
            {
                dayInfo2 info = new dayInfo2();
                info.Row = 0;
                info.Col = i;
                info.Year = pre.Year;
                info.Month = pre.Month;
                info.Day = predaycount--;
                info.isNowMonth = false;
                info.Topinfo = info.Day.ToString();
                // These cells always sit in row 0, the first day row at y = 64 + 58 = 122.
                info.Zone = new Rectangle(startx + itemwidth * info.Col, starty +itemheight+8, itemwidth, itemheight+8);
                days.Add(info);
            }
            for (int i = 0; i < daycount; i++)
            {
                //主要逻辑为从（第一个周一开始为起点，计算出当前月的所有日期放到指定的地方
                dayInfo2 info = new dayInfo2();
                info.Row = rowindex;
                info.Col = colindex;
                info.Year = currentDate.Year;
                info.Month = currentDate.Month;
                info.Day = i + 1;
                info.isNowMonth = true;
                // Only today's cell shows the "今" label instead of its number and starts selected.
                if(info.Year==DateTime.Now.Year&&info.Month==DateTime.Now.Month&&info.Day== DateTime.Now.Day)
                {
                    info.Topinfo = "今";
                    info.IsSelect = true;
                }
                else
                {
                    info.Topinfo = info.Day.ToString();
                }
                // Row r lies at y = 122 + 58 * r, e.g. row 4 at 354.
                info.Zone = new Rectangle(startx + itemwidth * info.Col, starty + itemheight + 8+(itemheight+8)*info.Row, itemwidth, itemheight + 8);

                // After Sunday (column 6) the next day wraps to column 0 of a new row.
                if (colindex == 6)
                {
                    colindex = 0;
                    rowindex++;
                }
                else
                {
                    colindex++;
                }
                days.Add(info);
            }
            // The day after the last of the month gives the next month and year, handling December
            // into January.
            DateTime next = new DateTime(currentDate.Year, currentDate.Month, daycount).AddDays(1);
            int nextI = 1;
            //填充满剩余日期(这里的填充是下个月的日期，用来填补当前日历与日期的垂直对齐)
            for (;rowindex<6;rowindex++)
            {
                for(;colindex<7;colindex++)
                {
                    dayInfo2 info = new dayInfo2();
                    info.Row = rowindex;
                    info.Col = colindex;
                    info.Year = next.Year;
                    info.Month = next.Month;
                    info.Day = nextI++;
                    info.isNowMonth = false;
                    info.Topinfo = info.Day.ToString();
                    info.Zone = new Rectangle(startx + itemwidth * info.Col, starty + itemheight + 8 + (itemheight + 8) * info.Row, itemwidth, itemheight + 8);
                    days.Add(info);
                }
                // Later rows start at column 0; the inner loop variable is shared, which is why
                // the first row continues mid-row.
                colindex = 0;
            }
            lblYearMonth.Text = currentDate.ToString("yyyy-MM");
            // The previous-month cells were added in descending column order; sorting restores
            // row-then-column order, on which the Fold setter, getCalendarZone and temfoldrows[0]
            // rely.
            days = days.OrderBy(p => p.Row).ThenBy(p=>p.Col).ToList();
        }
        /// <summary>
        /// Maps a Monday-first index (0 Monday to 6 Sunday) to its Chinese weekday name; any other
        /// index gives an empty string.
        /// </summary>
        string getHeaderText(int i)
        {
            if (i == 6)
                return "周日";
            else if (i == 0)
                return "周一";
            else if (i == 1)
                return "周二";
            else if (i == 2)
                return "周三";
            else if (i == 3)
                return "周四";
            else if (i == 4)
                return "周五";
            else if (i == 5)
                return "周六";
            else
                return "";
        }
        /// <summary>
        /// 刷新当前日期中的周数据
        /// </summary>
        /// <param name="now"></param>
        private void refreshFoldweek(DateTime now)
        {
            // Finds the cell for the given date; when the date is outside the grid, row 0 is used.
            dayInfo2 rowindex = days.Find(p => (p.Year==now.Year&&p.Month==now.Month&&p.Day==now.Day) ? true : false);
            if (rowindex != null)
            {
                currentfoldrow = rowindex.Row;
            }
            else
            {
                currentfoldrow = 0;
            }
            // Selects every cell of that row, which keeps their column order since days is sorted.
            temfoldrows = days.FindAll(p =>
            {
                if (p.Row ==currentfoldrow)
                    return true;
                else
                    return false;
            });
        }
        /// <summary>
        /// Top-left point that centers text in rect; on an axis where the text does not fit it is
        /// aligned to the rect's edge instead, e.g. 30 px of text in a 90 px cell starts 30 px in.
        /// </summary>
        private Point getStringCenterPos(string text,Font font,Rectangle rect)
        {
            //居中显示
            int offsetx = 0;
            int offsety = 0;
            SizeF textsize = TextRenderer.MeasureText(text, font);
            if(textsize.Width<rect.Width)
            {
                offsetx = (int)(rect.Width - textsize.Width) / 2;
            }
            else
            {
                offsetx= 0;
            }
            if (textsize.Height < rect.Height)
            {
                offsety = (int)(rect.Height - textsize.Height) / 2;
            }
            else
            {
                offsety = 0;
            }
            return new Point(offsetx+rect.X,offsety + rect.Y);
        }
        /// <summary>
        /// 星期填充背景色方法
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {

            // The radius argument is used as the arc's bounding-box size, so corners are rounded
            // by half of it.
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();
            // 左上角
            path.AddArc(arcRect, 180, 90);
            // 右上角.
            arcRect.X = rect.Right - diameter-3;
            // Right and bottom arcs are pulled in 3 px further, so the shape ends slightly inside
            // rect, e.g. for radius 7 the right arc starts at rect.Right - 10.
            path.AddArc(arcRect, 270, 90);
            // 右下角
            arcRect.Y = rect.Bottom - diameter-3;
            path.AddArc(arcRect, 0, 90);
            // 左下角
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);
            //封住
            path.CloseFigure();
            return path;
        }
        /// <summary>
        /// Paints the weekday headers in grey, then either the folded row or all 42 cells; hover
        /// and selection are read from the cells' flags.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            //绘制日期背景色
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            //绘制周几几
            Font weekHeaderFont = new Font("微软雅黑", 10.5f);
            for (int i = 0; i < weekHeaderZones.Length; i++)
            {
                string text = getHeaderText(i);
                //计算centerpos
                Point centerpos = getStringCenterPos(text, weekHeaderFont, weekHeaderZones[i]);
                SolidBrush textBrush = new SolidBrush(Color.FromArgb(144, 152, 166));
                e.Graphics.DrawString(text, weekHeaderFont, textBrush, centerpos);
            }

            //绘制日期
            if (fold)
            {
                for (int i = 0; i < temfoldrows.Count; i++)
                {
                    paintDay(e.Graphics, temfoldrows[i]);
                }
            }
            else
            {
                for (int i = 0; i < days.Count; i++)
                {
                    paintDay(e.Graphics, days[i]);
                }
            }
            
            base.OnPaint(e);
        }
        /// <summary>
        /// Paints one cell in the zone for the current fold mode; a circle appears only for
        /// selected or hovered cells of the shown month.
        /// </summary>
        void paintDay(Graphics g, dayInfo2 dayinfo)
        {
            Rectangle rect = fold ? dayinfo.FoldZone : dayinfo.Zone;
            Point buttonpos = fold ? dayinfo.FoldButtonZone.Location : dayinfo.ButtonZone.Location;
            // The 52 px circle is offset 1 px right and 3 px down from the button zone's corner.
            buttonpos = new Point(buttonpos.X + 1, buttonpos.Y + 3);
            if ((dayinfo.IsSelect||dayinfo.IsHover)&&dayinfo.isNowMonth)
            {
                //会选中时，绘制圆角矩阵外形
                Color c = dayinfo.IsSelect? selectcolor:hovercolor;
                using (Brush fillBrush = new SolidBrush(c))
                {
                    g.FillEllipse(fillBrush, new Rectangle(buttonpos, new Size(52, 52)));
                }
                //绘制日期
                Font dayFont = new Font("微软雅黑", 13.5f);
                Font dayFont1 = new Font("微软雅黑", 9f);
                Size size = TextRenderer.MeasureText(dayinfo.Topinfo, dayFont);
                // The day number is centered horizontally with its bottom at the cell's vertical
                // middle, leaving the lower half for Bottominfo.
                Point rectCenterpos = new Point(rect.X + (rect.Width - size.Width) / 2, rect.Y +( rect.Height / 2- size.Height));
                Color textColor = dayinfo.IsSelect? Color.White :Color.FromArgb(48,49,51) ;
                g.DrawString(dayinfo.Topinfo, dayFont, new SolidBrush(textColor), rectCenterpos);

                // A selected cell shows Bottominfo in white on the circle; a hovered one keeps the
                // colored pill behind the text.
                if(!string.IsNullOrEmpty(dayinfo.Bottominfo))
                {
                    Size size1 = TextRenderer.MeasureText(dayinfo.Bottominfo, dayFont1);
                    // Bottominfo starts 1 px below the middle, centered horizontally with a 1 px
                    // shift right.
                    Point rectBottomPos = new Point(rect.X + (rect.Width - size1.Width) / 2+1, rect.Y + rect.Height / 2+1);
                    Color bottomrectcolor = Color.White;
                    if (!dayinfo.IsSelect)
                    {
                        using (Brush fillBrush = new SolidBrush(bottomFontRectangleColor))
                        {
                            // The pill extends 5 px left and 2 px above the text, with 7 px extra
                            // width and 6 px extra height, and gets rounded corners.
                            GraphicsPath roundRect = GetRoundedRectPath(new Rectangle(rectBottomPos.X-5, rectBottomPos.Y-2, size1.Width+7, size1.Height+6), 7);
                            g.FillPath(fillBrush, roundRect);
                        }
                        bottomrectcolor = bottomFontColor;
                    }
                    
                    g.DrawString(dayinfo.Bottominfo, dayFont1, new SolidBrush(bottomrectcolor), rectBottomPos);
                }
            }
            else
            {
                Font dayFont = new Font("微软雅黑", 13.5f);
                Font dayFont1 = new Font("微软雅黑", 9f);
                Size size = TextRenderer.MeasureText(dayinfo.Topinfo, dayFont);
                Point rectCenterpos = new Point(rect.X + (rect.Width - size.Width) / 2, rect.Y + rect.Height / 2 - size.Height);
                // Days of other months are drawn in light grey, current-month days in near black.
                Color c = dayinfo.isNowMonth ? Color.FromArgb(48, 49, 51) : Color.FromArgb(192, 196, 204);

                g.DrawString(dayinfo.Topinfo, dayFont, new SolidBrush(c), rectCenterpos);

                if (!string.IsNullOrEmpty(dayinfo.Bottominfo))
                {
                    Color bottomrectcolor = bottomFontColor;
                    Color bottomrectcolor0 = bottomFontRectangleColor;
                    // Pills of other-month days use the grey colors instead of the user-type
                    // palette.
                    if (!dayinfo.isNowMonth)
                    {
                        bottomrectcolor = noNowMonthBottomFontColor;
                        bottomrectcolor0 = noNowMonthBottomFontRectangleColor;
                    }
                    Size size1 = TextRenderer.MeasureText(dayinfo.Bottominfo, dayFont1);
                    Point rectBottomPos = new Point(rect.X + (rect.Width - size1.Width) / 2 + 1, rect.Y + rect.Height / 2 + 1);
                    using (Brush fillBrush = new SolidBrush(bottomrectcolor0))
                    {
                        GraphicsPath roundRect = GetRoundedRectPath(new Rectangle(rectBottomPos.X - 5, rectBottomPos.Y - 2, size1.Width + 7, size1.Height + 6), 7);
                        g.FillPath(fillBrush, roundRect);
                    }

                    g.DrawString(dayinfo.Bottominfo, dayFont1, new SolidBrush(bottomrectcolor), rectBottomPos);
                }
            }
        }
        /// <summary>
        /// Updates hover flags on the visible cells, sets the cursor and repaints only the affected
        /// button zones.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (days.Count > 0)
            {
                List<Rectangle> invalidates = new List<Rectangle>();
                int rowindex = -1;
                int colindex = -1;
                bool ishavedata = false;
                if (fold)
                {
                    //重绘上次交互区域
                    for (int i = 0; i < temfoldrows.Count; i++)
                    {
                        // The previously hovered zone is queued so its hover circle is erased.
                        if (temfoldrows[i].IsHover)
                        {
                            invalidates.Add(temfoldrows[i].FoldButtonZone);
                        }
                        if (temfoldrows[i].FoldButtonZone.Contains(e.Location))
                        {
                            rowindex = temfoldrows[i].Row;
                            colindex = temfoldrows[i].Col;
                            temfoldrows[i].IsHover = true;
                            invalidates.Add(temfoldrows[i].FoldButtonZone);
                            // In folded mode ishavedata depends on the cell's EqualsMonth check
                            // against currentDate.
                            if(temfoldrows[i].EqualsMonth(currentDate))
                            {
                                ishavedata = true;
                            }
                        }
                        else
                        {
                            temfoldrows[i].IsHover = false;
                        }
                    }
                }
                else
                {
                    //重绘上次交互区域
                    for (int i = 0; i < days.Count; i++)
                    {
                        if (days[i].IsHover)
                        {
                            invalidates.Add(days[i].ButtonZone);
                        }
                        if (days[i].ButtonZone.Contains(e.Location))
                        {
                            rowindex = days[i].Row;
                            colindex = days[i].Col;
                            days[i].IsHover = true;
                            invalidates.Add(days[i].ButtonZone);
                            // In unfolded mode ishavedata checks EqualsMonth against today
                            // instead, so the hand cursor also needs the currentDate check below.
                            if (days[i].EqualsMonth(DateTime.Now))
                            {
                                ishavedata = true;
                            }

                        }
                        else
                        {
                            days[i].IsHover = false;
                        }
                    }
                }
                //begin 鼠标点到其他日期时,不会变手型
                dayInfo2 thisDay = fold ? temfoldrows.Find(p => p.FoldButtonZone.Contains(e.Location)) : days.Find(p => p.ButtonZone.Contains(e.Location));
                // The hand cursor appears only where both checks pass, matching the cells
                // OnMouseClick accepts.
                if(ishavedata && thisDay != null && thisDay.EqualsMonth(currentDate))
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }
                //end 鼠标点到其他日期时,不会变手型
                if (currentHoverRowIndex != rowindex || currentHoverColIndex != colindex)
                {
                    currentHoverRowIndex = rowindex;
                    currentHoverColIndex = colindex;
                    invalidates.ForEach(p =>
                    {
                        this.Invalidate(p);
                    });
                }
            }
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Selects the clicked cell, updates SelectDay and SelectDate and raises
        /// SelectDayChangeEvent on the UI thread.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            dayInfo2 selectday = days.Find(p => p.IsSelect == true);
            dayInfo2 hoverday = fold ? temfoldrows.Find(p => p.FoldButtonZone.Contains(e.Location)) : days.Find(p => p.ButtonZone.Contains(e.Location));

            if (hoverday != null)
            {
                //表示鼠标可以交互了
                if (!hoverday.EqualsMonth(currentDate))
                {
                    return;
                }
                // The single-selection rule is kept by clearing the old selection first; folded
                // cells are the same objects, so one search over days covers both modes.
                if (selectday != null)
                    selectday.IsSelect = false;
                hoverday.IsSelect = true;

                
                SelectDay = hoverday;
                SelectDate = new DateTime(hoverday.Year, hoverday.Month, hoverday.Day);
                if (selectDayChangeHandler != null)
                {
                    selectDayChangeHandler(SelectDay);
                }
                this.Invalidate();
            }
            base.OnMouseClick(e);
        }

        private void pnlCalenderBig_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            // Fills the rounded path built in pnlCalender_SizeChange with the user-type color set
            // in the Load handler.
            e.Graphics.FillPath(new SolidBrush(pnlCalender), pnlCalenderBigPath);
        }

        private void pnlCalenderSmall_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            e.Graphics.FillPath(new SolidBrush(pnlCalender), pnlCalenderSmallPath);
        }
        /// <summary>
        /// PNL内容变化时重定切角区域（应该放到PNL背景重绘方法中）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlCalender_SizeChange(object sender, EventArgs e)
        {
            // Both paths are rebuilt whichever panel changed size, with 4 px corner arcs.
            pnlCalenderBigPath = GetpnlCalenderPath(new Rectangle(0, 0, pnlCalenderBig.Width, pnlCalenderBig.Height), 4);
            pnlCalenderSmallPath = GetpnlCalenderPath(new Rectangle(0, 0, pnlCalenderSmall.Width, pnlCalenderSmall.Height), 4);
        }

        private GraphicsPath pnlCalenderBigPath = null;
        private GraphicsPath pnlCalenderSmallPath = null;
        /// <summary>
        /// 圆角方法
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        GraphicsPath GetpnlCalenderPath(Rectangle rect, int radius)
        {
            // Arcs on the right and bottom are drawn 1 px further in so the outline stays within
            // the panel's client area, whose last pixel is at Width - 1.
            Rectangle destRect = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height);

            GraphicsPath graphPath = new GraphicsPath();
            // 左上角
            graphPath.AddArc(destRect.X, destRect.Y, radius, radius, 180, 90);
            // 右上角            
            graphPath.AddArc(destRect.Right - radius-1, destRect.Y, radius, radius, 270, 90);

            // 右下角            
            graphPath.AddArc(destRect.Right - radius-1, destRect.Bottom - radius-1, radius, radius, 0, 90);
            //左下角
            graphPath.AddArc(destRect.X, destRect.Bottom - radius-1, radius, radius, 90, 90);

            //封住
            graphPath.CloseFigure();

            return graphPath;
        }

        private void btnFold_MouseClick(object sender, MouseEventArgs e)
        {
            // Icon and text are picked from the state before the toggle, so they describe the
            // action the next click will take.
            btnFold.TextIcon = !Fold ? Resources.arrowdown : Resources.arrowup;
            btnFold.ButtonText = !Fold ? "展开日历" : "收起日历";
            // Toggling through the property also resizes the control and refreshes the folded row
            // to today's week.
            Fold = !Fold;
        }

        private void btnPreMonth_Click(object sender, EventArgs e)
        {
            if (fold)
            {
                // The week before the first cell of the folded row; e.g. with September 2020 shown
                // and the row starting August 31, this gives August 24.
                DateTime afterweek = new DateTime(temfoldrows[0].Year, temfoldrows[0].Month, temfoldrows[0].Day).AddDays(-7);
                // year * 12 + month orders months across years; August 2020 (24248) is before
                // September (24249), so the grid is rebuilt for August before the week is looked
                // up in it.
                if(afterweek.Year * 12 + afterweek.Month < currentDate.Year * 12 + currentDate.Month)
                {
                    //当算上个月和上周重叠的日期时，上个月重新加载
                    premonth();
                }
                refreshFoldweek(afterweek);
            }
            else
            {
                premonth();
            }
            // The lessons are loaded once the month and its grid have changed.
            RefreshData(true);
            this.Invalidate();
        }
        private void btnNextMonth_Click(object sender, EventArgs e)
        {
            if (fold)
            {
                // The week after the first cell of the folded row, whose month is compared with
                // the shown one in the same way as for the previous week.
                DateTime afterweek = new DateTime(temfoldrows[0].Year, temfoldrows[0].Month, temfoldrows[0].Day).AddDays(7);
                if(afterweek.Year * 12 + afterweek.Month > currentDate.Year * 12 + currentDate.Month)
                {
                    nextmonth();
                }
                refreshFoldweek(afterweek);
            }
            else
            {
                nextmonth();
            }
            // RefreshData runs after the grid has changed so that lessons attach to the new cells.
            RefreshData(true);
            this.Invalidate();
        }
        private void nextmonth()
        {
            int daycount = System.DateTime.DaysInMonth(currentDate.Year, currentDate.Month);
            // Going through the last day plus one lands on the 1st of the next month, e.g. January
            // 31 gives February 1, avoiding a day beyond the month's length.
            currentDate = new DateTime(currentDate.Year, currentDate.Month, daycount).AddDays(1);
            InitDate();
        }
        private void premonth()
        {
            // The 1st minus one day gives the last day of the previous month, handling January
            // back to December.
            currentDate = new DateTime(currentDate.Year, currentDate.Month, 1).AddDays(-1);
            InitDate();
        }
        #region 实现接口
        /// <summary>
        /// 是否关注该事件
        /// </summary>
        /// <param name="eventname"></param>
        /// <returns></returns>
        public virtual bool IsInterestEvent(string eventname)
        {

            // Only "FinishAckClass" messages are handled; all others are declined.
            if (eventname == "FinishAckClass" )
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 处理消息
        /// </summary>
        /// <param name="eventname"></param>
        /// <param name="data"></param>
        public virtual void HandleMessage(string eventname, object data = null, TalveLix.Component.CallBackDlg callback = null)
        {
            if (eventname == "FinishAckClass" )
            {
                // The data is expected as an object array whose first element is the finished
                // lesson.
                object[] obj = data as object[];
                var meta = obj[0] as TimeTableMeta;
                // The lesson is removed from every cell holding it, then the whole control
                // repaints.
                days.ForEach(p =>
                {
                    if (p.OrderList.Contains(meta))
                    {
                        p.OrderList.Remove(meta);
                    }
                });
                this.Invalidate();

            }
        }
        /// <summary>
        /// 获取名称
        /// </summary>
        /// <returns></returns>
        public virtual string GetHandlerName()
        {
            // Each instance is named by its hash code.
            return this.GetHashCode().ToString();
        }
        #endregion
        #region 自适应布局

        private void lblCalendarBigDay_SizeChanged(object sender, EventArgs e)
        {
            relocationCalendarBigday();
        }
        private void relocationCalendarBigday()
        {
            // Centers the day number and weekday labels together horizontally, e.g. labels 84 and
            // 37 wide in a 194 px panel start at (194 - 121) / 2 = 36.
            int remberwidth = lblCalendarBigDay.Width + lblCalendarBigWeekDay.Width;
            //规则文字左右边距   已知日期字符宽度 右侧用图片只能设置左根据星期宽度反进行计算 根据文本垂直对其即可
            int offlestRight = (pnlCalenderBig.Width - remberwidth) / 2;
            int offsetBottom = (pnlCalenderBig.Height - lblCalendarBigDay.Height) / 2;

            lblCalendarBigDay.Location = new Point(offlestRight, offsetBottom);
            // The weekday label sits right of the number, 65% of the way down its height.
            lblCalendarBigWeekDay.Location = new Point(lblCalendarBigDay.Right, lblCalendarBigDay.Top+ (int)(lblCalendarBigDay.Height * 0.65));
        }
        private void ucCalendar2_SizeChanged(object sender, EventArgs e)
        {
            // Layout depends on the parent form's window state, so nothing changes before the
            // control has one.
            if (this.ParentForm!=null)
            {
                Rectangle rectangle = getCalendarZone();
                if (this.ParentForm.WindowState == FormWindowState.Maximized)
                {
                    // When maximized the larger panel and fonts are used only if more than 350 px
                    // remain right of the grid; otherwise the layout is left as it is.
                    if (this.Right - rectangle.Right > calendarboardsbigsize)
                    {
                        lblCalendarBigDay.Font = new Font("微软雅黑", 100, FontStyle.Bold, GraphicsUnit.Pixel);
                        lblCalendarBigWeekDay.Font = new Font("微软雅黑", 20, FontStyle.Bold, GraphicsUnit.Pixel);
                        pnlCalenderBig.Width = calendarboardsbigsize;
                        pnlCalenderBig.Height = calendarboardsbigsize;
                        relocationCalendarBigday();
                        pnlCalenderBig.Left = rectangle.Right + (this.Width - rectangle.Right - pnlCalenderBig.Width) / 2;
                    }
                }
                else
                {
                    lblCalendarBigDay.Font = new Font("微软雅黑", 74, FontStyle.Bold, GraphicsUnit.Pixel);
                    lblCalendarBigWeekDay.Font = new Font("微软雅黑", 14, FontStyle.Bold, GraphicsUnit.Pixel);
                    pnlCalenderBig.Width = calendarboardsmallsize;
                    pnlCalenderBig.Height = calendarboardsmallsize;
                    relocationCalendarBigday();
                    // The panel is centered in the space right of the grid, e.g. width 1352 and
                    // grid right 655 give 655 + (1352 - 655 - 194) / 2 = 906.
                    pnlCalenderBig.Left = rectangle.Right+(this.Width- rectangle.Right- pnlCalenderBig.Width)/2;
                }
            }
        }

        private void btn_today_Click(object sender, EventArgs e)
        {
            // Returns to today's month, unfolded, with the loading overlay.
            Reset(true);
        }
        #endregion
    }
}
