/*
 * Declares two plain holders for a span of time, each with public begin and end fields: one holds
 * DateTime values, the other holds long values.
 */
using sellaVio.Framework.Base.UserData.UserLogin;
using sellaVio.Framework.Base.VButton;
using CSkin;
using valvador.Properties;
using valvadorNew.Framework.Base;
using valvadorNew.Framework.Net;
using valvadorNew.View.Pub;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using static sellaVio.View.Subscribe.SubscribePlan;

namespace sellaVio.View.Subscribe
{
    public class dateTimePeriod
    {
        public DateTime beginTime;
        public DateTime endTime;

    }
    public class timePeriod
    {
        /// <summary>
        /// Both bounds are bare long numbers, and nothing here converts them to or from the
        /// DateTime pair above.
        /// </summary>
        public long beginTime;
        public long endTime;

    }
}
