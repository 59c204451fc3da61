/*
 * Holds a single AgoraClr engine for the whole process: GetInstance builds the holder once, and
 * GetRtc returns the engine its private constructor made.
 */
using AgoraClrLibrary;
using rtmDll;
using System.Net.NetworkInformation;
using TalveLix.Component;
using TalveLix.Http;
using TalveLix.Log;
using TalveLix.Models;
using TalveLix.Util;

namespace TalveLix.RTC
{
    public class RtcInstanceManager
    {
        public static RtcInstanceManager GetInstance()
        {
            if (instance == null)
            {
                // The second null test under the lock keeps two racing first callers from each
                // building an engine.
                lock (lockObject)
                {
                    if (instance == null)
                    {
                        instance = new RtcInstanceManager();
                    }
                }
            }
            return instance;
        }

        public AgoraClr GetRtc()
        {
            return rtc;
        }

        private RtcInstanceManager()
        {
            rtc = new AgoraClr();
        }

        private AgoraClr rtc = null;
        private static readonly object lockObject = new object();
        private static RtcInstanceManager instance = null;
    }
}
