/*
 * Spaces console-logged runs at least three seconds apart. Start launches background threads that
 * each take the shared lock, wait out what is left of the interval since lastOperyTime, print
 * their name and time, then stamp a new time.
 */
using System;
using System.Linq;
using System.Threading;

namespace sellaVio.UtilityHelper
{
    public class MultiThread
    {
        static DateTime lastOperyTime = DateTime.Now;
        static object lockTime = new object();
        static public System.Media.SoundPlayer player;
        public static DateTime LastOperyTime
        {
            get
            {
                lock (lockTime)
                {
                    return lastOperyTime;
                }
            }
            set
            {
                lock (lockTime)
                {
                    lastOperyTime = value;
                }
            }
        }



        public void Start(int times)
        {
            for (int i = 0; i < times; i++)
            {
                Thread t = new Thread(new ThreadStart(DoSomeThing));
                t.Name = i.ToString();
                t.SetApartmentState(ApartmentState.MTA);
                t.IsBackground = true;
                t.Start();
            }
        }

        void DoSomeThing()
        {
            lock (lockTime)
            {
                int interval = 3000;

                // For example, if the last run was 1200 ms ago, the thread sleeps 1800 ms, while
                // past 3000 ms Math.Max clamps the sleep to 0. Because the sleep is inside the
                // lock, threads run one after another.
                Thread.Sleep((int)Math.Max(0, interval - (DateTime.Now - lastOperyTime).TotalMilliseconds));

                string msg = string.Format("线程ID:{0},执行时间：{1}", Thread.CurrentThread.Name, DateTime.Now.ToString("yyyy-MM-dd-HH:mm:ss:ffff"));

                Console.WriteLine(msg);

                lastOperyTime = DateTime.Now;
            }
        }
    }
}
