/*
 * Gives the process one shared AgoraRtm client: GetInstance creates the holder once under a lock
 * with a double null check, and GetRtm returns the client built by the private constructor.
 */
using rtmDll;

namespace TalveLix.RTM
{
    public class RtmInstanceManager
    {
        public static RtmInstanceManager GetInstance()
        {
            if (instance == null)
            {
                lock (lockObject)
                {
                    if (instance == null)
                    {
                        instance = new RtmInstanceManager();
                    }
                }
            }
            return instance;
        }

        public AgoraRtm GetRtm()
        {
            return rtm;
        }

        private RtmInstanceManager()
        {
            rtm = new AgoraRtm();
        }

        private AgoraRtm rtm = null;
        private static readonly object lockObject = new object();
        private static RtmInstanceManager instance = null;
    }
}
