/*
 * Process-wide constants and mutable globals for the Agora app IDs, timer intervals and sync
 * limit.
 */
using FenvaTix.Core.CoreApi;
using FenvaTix.Core;
using FenvaTix.Core.Classroom;

namespace FenvaTix
{
    public static class FudaoGlobal
    {
        public const string AGORA_APPID = "YOUR_AGORA_TEST_APP_ID";
        public const string AGORA_APPID_RELEASE = "YOUR_AGORA_RELEASE_APP_ID";

        /// <summary>
        /// 20 * 1000 gives 20000 ms, or 20 seconds; the classroom interval below is 5000 ms.
        /// </summary>
        public const int RT_HEARTBEAT_INTERVAL = 20 * 1000; //ms
        public const int CLASSROOM_HEARTBEAT_INTERVAL = 5 * 1000; //ms

        public const int SYNC_BOARD_LIMIT = 100;
        //网络质量，外部的加天枪使用
        public static volatile Network g_curNetWorkStatus;

        public static UserTypeCore g_userType;
    }
}
