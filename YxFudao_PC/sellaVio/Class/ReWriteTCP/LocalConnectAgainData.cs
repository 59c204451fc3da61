/*
 * Decides whether the locally saved reconnect data is recent enough to load, and deletes the file
 * once it is more than 30 seconds old.
 */
using System;
using System.IO;
using YxFudao_PC.UtilityHelper;

namespace sellaVio.Class.ReWriteTCP {
    class LocalConnectAgainData {
        static ulong connectAgainTimeDifferenceMS = 30000;

        public static string localConnectAgainDataPath {
            get {
                return Path.Combine(SysSettingBll.g_PelrozoConnectAgainClassRoomDataPath, "connectAgainClassRoomData.json");
            }
        }
        public static bool isNeedLoadLocalConnectAgainData() {
            string path = "";
            path = localConnectAgainDataPath;
            if (path == "") return false;
            DateTime last_write_time = File.GetLastWriteTime(path);
            // A missing file reports a very old write time, so it also yields false; e.g. a file
            // written 45 s ago is deleted.
            if (TimeHelper.GetTwoTimeDiffMS(last_write_time, DateTime.Now) > connectAgainTimeDifferenceMS) {
                File.Delete(path);
                return false;
            }
            return true;
        }
    }
}
