/*
 * Converts between DateTime values, Unix-epoch timestamps, tick counts and readable duration
 * strings. It also parses a simple date string and measures gaps between two times. Some
 * conversions measure from the Unix epoch in UTC, and others measure from the epoch converted to
 * local time through TimeZone.CurrentTimeZone. The date parser takes its fallback values from
 * StringUtility.ToInt32Default.
 */
using System;

namespace sellaVio
{
    public class TimeHelper
    {
    	/// <summary>
    	/// 获取两个DateTime相差多少个小时，总是为正数
    	/// </summary>
    	/// <param name="start"></param>
    	/// <param name="end"></param>
    	/// <returns></returns>
    	public static double GetTowTimeDiffHours(DateTime start, DateTime end)
    	{
            // The absolute value makes the result the same whichever argument is earlier.
            return Math.Abs((end - start).TotalHours);
    	}
    
    	/// <summary>
    	/// 获取两个DateTime相差多少毫秒，总是为正数
    	/// </summary>
    	/// <param name="start"></param>
    	/// <param name="end"></param>
    	/// <returns></returns>
    	public static double GetTwoTimeDiffMS(DateTime start, DateTime end)
    	{
    	    return Math.Abs((end - start).TotalMilliseconds);
    	}
    
    	/// <summary>
    	/// 将字符串类型的日期转换为DateTime类型
    	/// </summary>
    	/// <param name="datestr"></param>
    	/// <returns></returns>
    	public static DateTime GetDateTimeFromString(string datestr)
    	{
    	    DateTime defaultdate = new DateTime(1900, 1, 1);
    	    if (string.IsNullOrEmpty(datestr))
    	    {
    	        return defaultdate;
    	    }
    
    	    // Only the first three fields are used, so any time that follows a space or dot is
    	    // ignored.
    	    string[] arrdate = datestr.Split(new char[] { '-', ' ', '.' });
    	    if (arrdate.Length < 3)
    	    {
    	        return defaultdate;
    	    }
    
    	    // Each field falls back on its own, so an unreadable month alone becomes 1 while the
    	    // year and day stay as parsed.
    	    int iyear = StringUtility.ToInt32Default(arrdate[0], 1900);
    	    int imonth = StringUtility.ToInt32Default(arrdate[1], 1);
    	    int iday = StringUtility.ToInt32Default(arrdate[2], 1);
    	    defaultdate = new DateTime(iyear, imonth,iday );
    
    	    return defaultdate;
    	}

        /// <summary>
        /// 获得时间戳
        /// </summary>
        /// <returns></returns>
        public static uint GetTimeStamp()
        {
            // The result is in seconds since the Unix epoch in UTC, and Convert.ToUInt32 rounds to
            // the nearest whole second rather than truncating.
            return Convert.ToUInt32((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds / 1000);
        }
        /// <summary>
        /// 获取时间戳Ms
        /// </summary>
        /// <param name="targettime"></param>
        /// <returns></returns>
        public static long GetTimeStampMs(DateTime targettime)
        {
            // targettime is converted to UTC, an unspecified kind being taken as local time.
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // The cast to long drops any fraction of a millisecond.
            long iresult = (long)(targettime.ToUniversalTime() - dt).TotalMilliseconds;
            return iresult;
        }

        /// <summary>
        /// 时间戳转为C#格式时间
        /// </summary>
        /// <param name="timeStamp">Unix时间戳格式</param>
        /// <returns>C#格式时间</returns>
        public static DateTime ConvertStringToDateTime(string timeStamp)
        {
            // The epoch is passed through the current time zone's ToLocalTime, so the result is a
            // local time.
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // Appending four zeros multiplies the millisecond value by 10000, which turns it into
            // 100-nanosecond ticks. For example, "1000" becomes 10000000 ticks, which is one
            // second.
            long lTime = long.Parse(timeStamp + "0000");
            TimeSpan toNow = new TimeSpan(lTime);
            return dtStart.Add(toNow);
        }

        /// <summary>
        /// 长整型数值转时间类型
        /// </summary>
        /// <param name="d">long型数据</param>
        /// <returns>时间类型</returns>
        public static DateTime ConvertLongToDateTime(long d)
        {
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // This is the same millisecond-to-tick step as in ConvertStringToDateTime, applied to
            // a number instead of text.
            long lTime = long.Parse(d + "0000");
            TimeSpan toNow = new TimeSpan(lTime);
            DateTime dtResult = dtStart.Add(toNow);
            return dtResult;
        }

        /// <summary>
        /// 将时间长度（毫秒ms计算）如：1000ms
        /// </summary>
        /// <param name="l"></param>
        /// <returns></returns>
        public static string SpanTimeLongToTimeHHmmss(long l)
        {
            int hour = 0;
            int minute = 0;
            int second = 0;

            // Milliseconds are cut to whole seconds and then carried up into minutes and hours.
            // Example: 3725000 gives 3725 s, which becomes 62 min 5 s and then 1 h 2 min 5 s, so
            // the text is 1时2分5秒. Hours are not carried into days.
            second = (int)l / 1000;
            if (second >= 60)
            {
                minute = second / 60;
                second = second % 60;
            }
            if (minute >= 60)
            {
                hour = minute / 60;
                minute = minute % 60;
            }

            return hour.ToString() + "时" + minute.ToString() + "分" + second.ToString() + "秒";
        }
        /// <summary>
        /// 将系统时间转换为long
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static long ConvertDataTimeToLong(DateTime dt)
        {
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // The span is measured from the local-time epoch, matching ConvertLongToDateTime, so
            // the two convert back and forth.
            TimeSpan toNow = dt.Subtract(dtStart);
            long timeStamp = toNow.Ticks;
            // Dropping the last four digits of the tick count divides it by 10000, giving
            // milliseconds. For example, 12345678 ticks become 1234.
            timeStamp = long.Parse(timeStamp.ToString().Substring(0, timeStamp.ToString().Length - 4));
            return timeStamp;
        }
    }
}
