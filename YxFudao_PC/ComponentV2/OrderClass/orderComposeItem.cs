/*
 * Groups one or more time slots into a single booking span. The list constructor copies only the
 * start and end of each orderItem into orderComposeTimer entries, keeping the given order. Key,
 * Start and StartUnix read from that list and treat entry 0 as the start. For more than one entry,
 * the end is not read from the entries but computed as 45 minutes per entry after the first start.
 * Every member except Key indexes entry 0, so the list must hold at least one entry before those
 * members are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TalveLix.Util;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.ComponentV2.OrderClass
{
    public class orderComposeItems
    {
        public List<orderComposeTimer> ComposeItems = new List<orderComposeTimer>();
        public orderComposeItems(List<orderItem> orders)
        {
            ComposeItems = new List<orderComposeTimer>();
            for (int i = 0; i < orders.Count; i++)
            {
                orderComposeTimer t = new orderComposeTimer();
                t.start = orders[i].start;
                t.end = orders[i].end;
                ComposeItems.Add(t);
            }
        }
        public orderComposeItems()
        {

        }
        /// <summary>
        /// Joins each entry's start timestamp with underscores, in list order: starts 1000 and 2000
        /// give "1000_2000". An empty list gives an empty string.
        /// </summary>
        public string Key
        {
            get
            {
                string res = "";
                for (int i = 0; i < ComposeItems.Count; i++)
                {
                    if (i > 0)
                    {
                        res+= "_";
                    }
                    res+= ComposeItems[i].startUnixMs.ToString();
                }
                return res;
            }
        }
        public long StartUnix
        {
            get
            {
                return ComposeItems[0].startUnixMs;
            }
        }
        public DateTime Start
        {
            get
            {
                return ComposeItems[0].start;
            }
        }
        public DateTime End
        {
            get {
                if (ComposeItems.Count > 1)
                {
                    // Example: three entries starting at 09:00 end at 11:15, whatever end values
                    // the entries themselves hold.
                    return Start.AddMinutes(45 * ComposeItems.Count);
                }
                else
                {
                    return ComposeItems[0].end;
                }
            }
        }
        public long EndUnix
        {
            get
            {
                if (ComposeItems.Count > 1)
                {
                    // The same span in milliseconds: 3 entries add 45*3*60*1000 = 8,100,000 to
                    // StartUnix.
                    return StartUnix + 45 * ComposeItems.Count * 60 * 1000;
                }
                else
                {
                    return ComposeItems[0].endUnixMs;
                }
            }
        }
    }
    public class orderComposeTimer
    {
        public DateTime start;
        public DateTime end;

        /// <summary>
        /// Converted through TimeHelper on each read, so a later change to start changes this value
        /// too.
        /// </summary>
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

    }
}
