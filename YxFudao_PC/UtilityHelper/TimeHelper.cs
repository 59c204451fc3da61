/*
 * Static conversions between DateTime values, Unix timestamps and durations. The methods do not
 * share one epoch. Some use midnight, 1 January 1970 UTC. Others convert that moment to local time
 * through TimeZone.CurrentTimeZone, so a local DateTime can be subtracted from it directly.
 * Timestamps are in seconds, milliseconds or ticks depending on the method, and the string-based
 * methods throw on bad input. BigLittleEnd reverses the byte order of a 64-bit value on
 * little-endian machines.
 */
using System;
namespace YxFudao_PC.UtilityHelper
{
    public class TimeHelper
    {
        /// <summary>True when both times fall on the same calendar day.</summary>
        public static bool CompareIsSameDay(DateTime first, DateTime second)
        {
            return first.Date == second.Date;
        }

        public static double GetTowTimeDiffHours(DateTime start, DateTime end)
        {
            // Taking the absolute value makes argument order irrelevant, e.g. 09:00 and 07:30 both
            // ways give 1.5.
            return Math.Abs((end - start).TotalHours);
        }
        public static double GetTwoTimeDiffMS(DateTime start, DateTime end)
        {
            return Math.Abs((end - start).TotalMilliseconds);
        }

        public static DateTime GetDateTimeFromString(string datestr)
        {
            DateTime df = new DateTime(1900, 1, 1);
            if (string.IsNullOrEmpty(datestr))
                return df;
            // Splitting on '-', ' ' and '.' makes the first three parts year, month and day; any
            // time part after them is ignored.
            string[] dateSpLit = datestr.Split(new char[] { '-', ' ', '.' });
            if (dateSpLit.Length < 3)
                return df;
            int year = StringUtility.ToInt32Default(dateSpLit[0], 1900);
            int month = StringUtility.ToInt32Default(dateSpLit[1], 1);
            int date = StringUtility.ToInt32Default(dateSpLit[2], 1);
            // Unparsable parts fall back to 1900, 1 and 1 one by one, but a parsed month of 13 or
            // day 32 makes this constructor throw ArgumentOutOfRangeException.
            df = new DateTime(year, month, date);
            return df;
        }

        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns></returns>
        public static UInt32 GetTimeStamp()
        {
            // Seconds since the UTC epoch. Convert.ToUInt32 rounds the fractional seconds to the
            // nearest whole number instead of truncating.
            return Convert.ToUInt32((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds / 1000);
        }
        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <returns></returns>
        public static long GetTimeStampMs(DateTime targettime)
        {
            // targettime is converted to UTC, an unspecified kind being taken as local time. The result
            // is Unix milliseconds.
            System.DateTime time = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
            long t = (long)(targettime.ToUniversalTime() - time).TotalMilliseconds;
            return t;
        }
        public static long GetTimeStamp(DateTime targettime)
        {
            // targettime is taken as local time and compared with the local-time epoch; fractional
            // seconds are truncated.
            System.DateTime time = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            long t = (long)(targettime - time).TotalSeconds;
            return t;
        }

        /// <summary>
        /// 时间戳转为C#格式时间
        /// </summary>
        /// <param name="timeStamp"></param>
        /// <returns></returns>
        public static DateTime ConvertStringToDateTime(string timeStamp)
        {
            DateTime dtStart = System.TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // Appending "0000" multiplies the milliseconds by 10000 to get ticks, e.g. "1500"
            // gives 15000000 ticks, which is 1.5 s. Non-digit input throws.
            long lTime = long.Parse(timeStamp + "0000");
            TimeSpan toNow = new TimeSpan(lTime);
            return dtStart.Add(toNow);
        }

        public static DateTime ConvertLongToDateTime(long d)
        {
            DateTime time = new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
            // The same ×10000 is done by text, from the UTC epoch, and the result is converted to
            // local time. A negative value such as -5 becomes "-50000" and still parses.
            long lTime = long.Parse(d + "0000");
            TimeSpan toNow = new TimeSpan(lTime);
            DateTime targetdt = time.Add(toNow).ToLocalTime();
            return targetdt;
        }
        public static DateTime ConvertLongToDateTimeOnSecond(long unixTimeStamp)
        {
            DateTime time = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            System.DateTime dtResult = time.AddSeconds(unixTimeStamp);
            return dtResult;
        }

        /// <summary>
        /// l is in milliseconds. It is cast to int before dividing, so it must fit in int range.
        /// Example: 3725000 gives 3725 s, which is 62 min 5 s, shown as 1时2分5秒.
        /// </summary>
        public static string SpanTimeLongToTimeHHmmss(long l)
        {
            int hour = 0;
            int minute = 0;
            int second = 0;
            second = (int)l / 1000;
            if (second >= 60)
            {                
                minute = second / 60;
                second %= 60;
            }
            if (minute >= 60)
            {
                hour = minute / 60;
                minute %= 60;
            }
            return hour.ToString() + "时" + minute.ToString() + "分" + second.ToString() + "秒";
        }

        public static long ConvertDataTimeToLong(DateTime dt)
        {
            DateTime dtStart = System.TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            TimeSpan toNow = dt.Subtract(dtStart);
            long timeStamp = toNow.Ticks;
            // Dropping the last four digits of the tick count divides by 10000, truncating toward
            // zero, to get milliseconds. A span whose tick string has four or fewer characters
            // leaves nothing to parse and throws.
            timeStamp = long.Parse(timeStamp.ToString().Substring(0, timeStamp.ToString().Length - 4));
            return timeStamp;
        }

        /// <summary>
        /// 大小端
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static long BigLittleEnd(long data)
        {
            // On a little-endian machine the eight bytes are reversed, e.g. 1 becomes
            // 0x0100000000000000; on a big-endian machine the value comes back unchanged.
            byte[] bytes = BitConverter.GetBytes(data);
            //如果是Little-Endian
            if (BitConverter.IsLittleEndian)
            {
                //这就进行反转数组的内容，比如1 2 3 4,反转后变成4 3 2 1，这样就转换为BigEndian了（即高位在前，低位在后）
                Array.Reverse(bytes);
            }
            return BitConverter.ToInt64(bytes, 0);
        }

        public static DateTime convertMillisecondTimestampToDateTime(string timestamp)
        {
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            // Milliseconds are added to the local-time epoch;
            // convertDateTimeToMilliSecondTimeStamp reverses this.
            DateTime time = startTime.AddMilliseconds(long.Parse(timestamp));
            return time;
        }
        /// <summary>
        /// Unix milliseconds of a local time (the inverse of convertMillisecondTimestampToDateTime).
        /// </summary>
        public static long convertDateTimeToMilliSecondTimeStamp(DateTime time)
        {
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            return (long)(time - startTime).TotalMilliseconds;
        }
        public static DateTime convertSecondTimestampToDateTime(string timestamp)
        {
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            // int.Parse limits the seconds to int range; longer or non-numeric text throws.
            DateTime time = startTime.AddSeconds(int.Parse(timestamp));
            return time;
        }

        public static long convertDateTimeToSecondTimeStamp(DateTime dt)
        {
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            // Fractional seconds are truncated; a time before the epoch gives a negative value.
            long timestamp = (long)(dt - startTime).TotalSeconds;
            return timestamp;
        }
    }
}
