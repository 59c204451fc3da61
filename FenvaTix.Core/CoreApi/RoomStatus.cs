/*
 * Holds the room status request and its reply. RoomStatus maps each connection flag to 1 when
 * online and 2 when not, the same encoding Heartbeat uses. The result classes only carry fields.
 */
using System.Collections.Generic;

namespace FenvaTix.Core.CoreApi
{
    public class RoomStatus
    {
        public int rtmState;
        public int rtcState;
        public int sessionId;

        public RoomStatus(bool rtmOnline, bool rtcOnline, int sessionId)
        {
            rtmState = rtmOnline ? 1 : 2;
            rtcState = rtcOnline ? 1 : 2;
            this.sessionId = sessionId;
        }
    }

    public class RoomStatusResult
    {
        public int duration;
        public int businessMcStatus;
        public ClientInfo clientInfo;
        public ClientInfo otherClientInfo;
        /// <summary>
        /// A list of other clients sits beside the single otherClientInfo field, so both shapes can
        /// be read from one reply.
        /// </summary>
        public List<ClientInfo> othersClientInfo;

    }

    public class ClientInfo
    {
        public int role = 0;
        public int device = 0;
        public string model = "";
        public string appVersion = "";
        public string systemVersion = "";
        public string hardwareID = "";
        public string network = "";
        public string appName = "";
        public string extraInfo = "";
        public string username = "";
    }

    public class SyncBoardResult
    {
        public bool last;
        public int remainCount;
        public List<string> ops;

    }
}
