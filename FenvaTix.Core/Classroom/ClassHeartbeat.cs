/*
 * Sends a periodic room heartbeat. A System.Timers timer fires beat at the given interval, and
 * each tick posts the RTM and RTC online state with the session id on a thread pool task. A
 * successful reply that carries a result resets the failure count and passes the RoomStatusResult
 * to the listener. Failures are logged. Error code 2003 stops the heartbeat and reports the class
 * as finished, and five failures in a row stop it and report an exception.
 */
using System.Timers;
using System.Threading.Tasks;
using FenvaTix.Core.CoreApi;
using FenvaTix.Core.RTC;
using FenvaTix.Core.RTM;
using FenvaTix;

using TalveLix;
using FenvaTix.Core;
using TalveLix.Http;

namespace FenvaTix.Core.Classroom
{
    class ClassHeartbeat
    {
        private const string TAG = "ClassHeartbeat";

        Timer timer;
        YxRTC rtc;
        YxRTM rtm;
        ClassHeartbeatListener listener;

        /// <summary>
        /// Checked at the start of every post, so ticks already queued when Stop runs send nothing.
        /// </summary>
        volatile bool isStared = false;

        int sessionId;

        /// <summary>
        /// Counts consecutive failures; only a successful reply with a result sets it back to zero.
        /// </summary>
        int heartBeatErrorTimes = 0;

        public ClassHeartbeat(int interval, YxRTC rtc, YxRTM rtm, ClassHeartbeatListener listener, int sessionId)
        {
            this.rtc = rtc;
            this.rtm = rtm;
            this.listener = listener;
            timer = new Timer(interval);
            timer.AutoReset = true;
            timer.Enabled = true;

            this.sessionId = sessionId;

            timer.Elapsed += new ElapsedEventHandler(beat);
        }

        public void Start()
        {
            FenvaTixLogger.Info(string.Format("{0} strt", TAG));
            isStared = true;
            timer.Start();

            FenvaTixStaticLog.Log("agora_rt_heartbeat", "class heartbeat start");
        }

        public void Stop()
        {
            FenvaTixLogger.Info(string.Format("{0} stop", TAG));
            if (!isStared) return;

            isStared = false;
            timer.Stop();
            timer.Close();

            timer = null;
        }

        private void beat(object source, ElapsedEventArgs e)
        {
            // The HTTP call runs on a pool task rather than the timer thread; because the timer
            // auto-resets, more than one post can be in flight at once.
            Task.Run(postHeartbeat);
        }

        private void postHeartbeat()
        {
            if (!isStared)
            {
                return;
            }
            HfsfdHttpResult hfsfdHttpResult = HfsfdRtcApi.PostRoomHeartbeat(rtm.IsOnline(), rtc.IsOnline(), sessionId);
            if (hfsfdHttpResult.Success() && hfsfdHttpResult.finaleObj != null)
            {

                heartBeatErrorTimes = 0;

                RoomStatusResult result = (RoomStatusResult)hfsfdHttpResult.finaleObj;
                listener.OnClassHeartbeatRefreshRoomState(result);
            }
            else
            {
                //统计失败
                if (hfsfdHttpResult.code < 0 && hfsfdHttpResult.httpStatus.StatusCode != 0)
                {
                    string httpErrorDescription = string.IsNullOrEmpty(hfsfdHttpResult.httpStatus.StatusDescription) ? "null" : hfsfdHttpResult.httpStatus.StatusDescription;
                    // Only the Other status adds the description to the static log, while the Info
                    // log always carries it, with "null" standing in for an empty one.
                    if (hfsfdHttpResult.httpStatus.StatusCode == SynerelHttpStatusCodes.Other)
                    {
                        FenvaTixStaticLog.Log("agora_rt_heartbeat", string.Format("class heartbeat fail {0},{1}", -(int)hfsfdHttpResult.httpStatus.StatusCode, httpErrorDescription));
                    }
                    else
                    {
                        FenvaTixStaticLog.Log("agora_rt_heartbeat", string.Format("class heartbeat fail {0}", -(int)hfsfdHttpResult.httpStatus.StatusCode));
                    }

                    FenvaTixLogger.Info(string.Format("{0} class heartbeat fail {1},{2}", TAG, -(int)hfsfdHttpResult.httpStatus.StatusCode, httpErrorDescription));
                }
                else
                {
                    FenvaTixStaticLog.Log("agora_rt_heartbeat", string.Format("class heartbeat fail {0}", hfsfdHttpResult.code));
                    FenvaTixLogger.Info(string.Format("{0} class heartbeat fail {1}", TAG, hfsfdHttpResult.code));
                }

                //上课已结束
                if (hfsfdHttpResult.code == 2003)
                {
                    Stop();
                    listener.OnClassHeartbeatClassFinished();
                    return;
                }

                heartBeatErrorTimes++;
                // Four failures followed by a success leave the count at 0; five failures in a row
                // make the fifth one call Stop and OnClassHeartbeatException.
                if (heartBeatErrorTimes>= 5)
                {
                    FenvaTixStaticLog.Log("agora_rt_heartbeat", string.Format("class heartbeat fail, error count >= 5"));
                    Stop();
                    listener.OnClassHeartbeatException();
                }
            }
        }
    }
}
