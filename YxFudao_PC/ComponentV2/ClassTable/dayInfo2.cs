// Stands in for the missing dayInfo2 of ComponentV2.ClassTable (written from its callers: the
// month grid of ucCalendar2 builds one per cell, and ucClassTable receives the selected one).
using System;
using System.Collections.Generic;
using System.Drawing;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.ComponentV2.ClassTable
{
    /// <summary>
    /// One day cell of the timetable calendar: its date, grid position and drawing areas, and the
    /// lessons of that day.
    /// </summary>
    public class dayInfo2
    {
        public int Year;
        public int Month;
        public int Day;
        /// <summary>Grid row (week) and column (weekday) of the cell.</summary>
        public int Row;
        public int Col;
        /// <summary>True for days of the month shown, false for the neighbouring months' days.</summary>
        public bool isNowMonth;
        public bool IsSelect;
        public bool IsHover;
        /// <summary>The day's label ("今" for today).</summary>
        public string Topinfo;
        /// <summary>Cell area in the unfolded (whole month) view.</summary>
        public Rectangle Zone;
        /// <summary>The lessons starting on this day.</summary>
        public List<TimeTableMeta> OrderList = new List<TimeTableMeta>();

        /// <summary>Size of the round day button drawn inside the cell.</summary>
        private static readonly Size ButtonSize = new Size(54, 58);

        /// <summary>
        /// Cell area in the folded (one week) view: the same column, moved up into the first row.
        /// </summary>
        public Rectangle FoldZone
        {
            get { return new Rectangle(Zone.X, Zone.Y - Row * Zone.Height, Zone.Width, Zone.Height); }
        }

        /// <summary>The clickable round button, centred in Zone.</summary>
        public Rectangle ButtonZone
        {
            get { return CenterButton(Zone); }
        }

        /// <summary>The clickable round button, centred in FoldZone.</summary>
        public Rectangle FoldButtonZone
        {
            get { return CenterButton(FoldZone); }
        }

        /// <summary>The line under the day: how many lessons it has, empty when none.</summary>
        public string Bottominfo
        {
            get { return OrderList.Count > 0 ? string.Format("{0}节课", OrderList.Count) : ""; }
        }

        public DateTime Date
        {
            get { return new DateTime(Year, Month, Day); }
        }

        /// <summary>True when the day is in the same month (and year) as date.</summary>
        public bool EqualsMonth(DateTime date)
        {
            return Year == date.Year && Month == date.Month;
        }

        private static Rectangle CenterButton(Rectangle cell)
        {
            return new Rectangle(cell.X + (cell.Width - ButtonSize.Width) / 2, cell.Y + (cell.Height - ButtonSize.Height) / 2,
                ButtonSize.Width, ButtonSize.Height);
        }
    }
}
