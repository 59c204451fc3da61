/*
 * Plain data holders for the booking calendar: a day with its date, a bookable slot with its
 * times, grid position and state, and a time range with a text rectangle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using TalveLix.Util;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.ComponentV2.OrderClass
{
    public class orderDayInfo
    {
        public DateTime Date;
        public List<orderDayTimeInfo> OrderTime = new List<orderDayTimeInfo>();
    }


    public class orderItem
    {
        private int state = 0;
        public DateTime start;
        public DateTime end;
        public int Index;
        public int Row;
        public int Col;
        /// <summary>
        /// ucOrderClassCalendar treats 0 and 3 as disabled, 1 as available and any other value as
        /// selected, and a click toggles only between 1 and 2.
        /// </summary>
        public int State
        {
            get
            {
                return state;
            }set
            {
                state = value;
            }
        }

        public long startUnixMs
        {
            get
            {
                return TimeHelper.convertDateTimeToMilliSecondTimeStamp(start);
            }
        }
        public long endUnixMs
        {
            get
            {
                return TimeHelper.convertDateTimeToMilliSecondTimeStamp(end);
            }
        }
        public string Text
        {
            get
            {
                // Both times are formatted on a 24-hour clock, so 09:00 and 09:45 give
                // "09:00-09:45".
                return start.ToString("HH:mm")+"-"+end.ToString("HH:mm");
            }
        }

        
    }
    

 
    public class orderDayTimeInfo
    {
        public DateTime Start;
        public DateTime End;
        public Rectangle InnerTextRect;

    }

}
