// Stands in for the missing DateItem of the old booking screen SubscribeFrm (written from its callers
// there): one day of the seven-day strip. It shows the weekday and the date, is marked while selected
// (isSelected) or under the mouse (isMouseIn), and a click selects it and reports its date.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.View
{
    /// <summary>
    /// 约课日期块
    /// </summary>
    public class DateItem : UserControl
    {
        public delegate void DateSelectedHanler(DateTime dateSelected);
        /// <summary>
        /// 日期被选中
        /// </summary>
        public event DateSelectedHanler DateSelectedCallBack;

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool isSelected = false;
        /// <summary>
        /// 鼠标是否在块上
        /// </summary>
        public bool isMouseIn = false;

        private static readonly string[] weekNames = { "周日", "周一", "周二", "周三", "周四", "周五", "周六" };
        private Color SelectedColor = Color.FromArgb(244, 102, 75);
        private Color MouseInColor = Color.FromArgb(255, 244, 242);
        private Color TextColor = Color.FromArgb(78, 63, 60);
        private Font WeekFont = new Font("Microsoft YaHei UI", 14, FontStyle.Regular, GraphicsUnit.Pixel);
        private Font DateFont = new Font("Microsoft YaHei UI", 12, FontStyle.Regular, GraphicsUnit.Pixel);

        public DateItem(DateTime date)
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.CurDate = date.Date;
            this.Size = new Size(96, 56);
            this.BackColor = Color.White;
            this.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// 块所表示的日期
        /// </summary>
        public DateTime CurDate { get; set; }

        /// <summary>
        /// Moves the date by addDays (0 keeps it) and redraws with the current flags.
        /// </summary>
        public void RefreshDateItemTime(int addDays)
        {
            CurDate = CurDate.AddDays(addDays);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Color fore = TextColor;
            if (isSelected)
            {
                g.Clear(SelectedColor);
                fore = Color.White;
            }
            else if (isMouseIn)
            {
                g.Clear(MouseInColor);
            }
            TextRenderer.DrawText(g, weekNames[(int)CurDate.DayOfWeek], WeekFont, new Rectangle(0, 6, Width, Height / 2 - 4), fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom);
            TextRenderer.DrawText(g, string.Format("{0}月{1}日", CurDate.Month, CurDate.Day), DateFont, new Rectangle(0, Height / 2 + 2, Width, Height / 2 - 6), fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.Top);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            isMouseIn = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            isMouseIn = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            isSelected = true;
            Invalidate();
            if (DateSelectedCallBack != null)
            {
                DateSelectedCallBack(CurDate);
            }
        }
    }
}
