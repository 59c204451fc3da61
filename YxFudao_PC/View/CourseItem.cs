// Stands in for the missing CourseItem of the old booking screen SubscribeFrm (written from its callers
// there): one start time of the booking grid. The grid gives it a date, a number of classes and
// whether 45-minute classes exist (RefreshCourseItemTimePeriod), and tells it whether it can be booked
// and whether it is chosen (RefreshCourseItemStatus). A click on a bookable time reports its period
// and the new choice (true: chosen, false: given up).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.View
{
    /// <summary>
    /// 约课时间块
    /// </summary>
    public class CourseItem : UserControl
    {
        public delegate void CourseTimeSelectedHanler(dateTimePeriod dtp, bool isCourseTimeSelect);
        /// <summary>
        /// 时间块被选中或取消选中
        /// </summary>
        public event CourseTimeSelectedHanler CourseTimeSelectedCallback;

        /// <summary>
        /// 时间块所表示的上课时间段
        /// </summary>
        public dateTimePeriod CourseItemTime = new dateTimePeriod();

        /// <summary>
        /// Time of day the block starts at; hours before 5 belong to the next day (the grid runs
        /// from 05:00 to 00:30 of the following day).
        /// </summary>
        private TimeSpan startOfDay;
        private bool isAppropriateTime = false;
        private bool isSelected = false;

        private Color SelectedColor = Color.FromArgb(244, 102, 75);
        private Color AbleTextColor = Color.FromArgb(78, 63, 60);
        private Color AbleBorderColor = Color.FromArgb(221, 221, 221);
        private Color DisableBackColor = Color.FromArgb(242, 242, 242);
        private Color DisableTextColor = Color.FromArgb(204, 204, 204);
        private Font TimeFont = new Font("Microsoft YaHei UI", 14, FontStyle.Regular, GraphicsUnit.Pixel);

        public CourseItem(DateTime start, int classNums, bool isExist45Periods)
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.Size = new Size(160, 52);
            this.BackColor = Color.White;
            startOfDay = start.TimeOfDay;
            CourseItemTime.beginTime = start;
            CourseItemTime.endTime = start.AddMinutes(SubscribeHelper.getDurationByClassNums(classNums, isExist45Periods));
        }

        /// <summary>
        /// Sets the period to this block's start on date (the next day for hours before 5) and the
        /// length of classNums classes.
        /// </summary>
        public void RefreshCourseItemTimePeriod(DateTime date, int classNums, bool isExist45Periods)
        {
            DateTime begin = date.Date.Add(startOfDay);
            if (startOfDay.Hours < 5) begin = begin.AddDays(1);
            CourseItemTime.beginTime = begin;
            CourseItemTime.endTime = begin.AddMinutes(SubscribeHelper.getDurationByClassNums(classNums, isExist45Periods));
            Invalidate();
        }

        /// <summary>
        /// Whether the time can be booked, and whether it is chosen.
        /// </summary>
        public void RefreshCourseItemStatus(bool isAppropriateTime, bool isSelected)
        {
            this.isAppropriateTime = isAppropriateTime;
            this.isSelected = isSelected;
            this.Cursor = isAppropriateTime ? Cursors.Hand : Cursors.Default;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
            Color fore;
            if (isSelected)
            {
                using (Brush b = new SolidBrush(SelectedColor)) g.FillRectangle(b, rect);
                fore = Color.White;
            }
            else if (isAppropriateTime)
            {
                using (Pen p = new Pen(AbleBorderColor)) g.DrawRectangle(p, rect);
                fore = AbleTextColor;
            }
            else
            {
                using (Brush b = new SolidBrush(DisableBackColor)) g.FillRectangle(b, rect);
                fore = DisableTextColor;
            }
            string text = SubscribeHelper.getTimeShowFormat(CourseItemTime.beginTime) + "-" + SubscribeHelper.getTimeShowFormat(CourseItemTime.endTime);
            TextRenderer.DrawText(g, text, TimeFont, rect, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // A time that can't be booked and isn't chosen takes no click.
            if (!isAppropriateTime && !isSelected) return;
            if (CourseTimeSelectedCallback != null)
            {
                dateTimePeriod dtp = new dateTimePeriod();
                dtp.beginTime = CourseItemTime.beginTime;
                dtp.endTime = CourseItemTime.endTime;
                CourseTimeSelectedCallback(dtp, !isSelected);
            }
        }
    }
}
