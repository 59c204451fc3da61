// Stands in for the missing TimePeriod of YxFudao_PC.Model (written from its callers: the booking
// time selecter builds one per chosen time range from its Unix ms bounds; OcProcessManager checks
// them against the teacher's free periods and submits them).
using System;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.View;

namespace YxFudao_PC.Model
{
    /// <summary>
    /// One booked time range. The list of them sorts by start time.
    /// </summary>
    public class TimePeriod : IComparable<TimePeriod>
    {
        public DateTime BeginTime { get; set; }
        public DateTime EndTime { get; set; }

        public TimePeriod()
        {
        }

        /// <summary>From Unix millisecond bounds (local time).</summary>
        public TimePeriod(long beginUnixMs, long endUnixMs)
        {
            BeginTime = TimeHelper.convertMillisecondTimestampToDateTime(beginUnixMs.ToString());
            EndTime = TimeHelper.convertMillisecondTimestampToDateTime(endUnixMs.ToString());
        }

        /// <summary>Start as Unix milliseconds (what the booking API takes).</summary>
        public long beginTime
        {
            get { return TimeHelper.convertDateTimeToMilliSecondTimeStamp(BeginTime); }
        }

        /// <summary>Number of lesson periods the range covers (40 and 45 minutes are one).</summary>
        public int PeriodNums
        {
            get
            {
                TimeSpan span = EndTime - BeginTime;
                return SubscribeHelper.getClassNumsByDuration((int)span.TotalMinutes);
            }
        }

        public int CompareTo(TimePeriod other)
        {
            if (other == null) return 1;
            return BeginTime.CompareTo(other.BeginTime);
        }
    }
}
