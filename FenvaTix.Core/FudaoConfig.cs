/*
 * Holds client settings: device and app descriptors with built-in defaults, cache and runtime
 * paths set by the constructor, and further fields left for the caller to fill.
 */
namespace FenvaTix.Core
{
    public class FudaoConfig
    {
        public int device;
        public string systemVersion = "win32";
        public string appVersion = "1.34.11.1";
        public string mode = "Thinkpad E560";
        public string extraInfo = "unknow";
        public string cacheDirPath = "";
        public string runtimeDir = "";
        public string hardwareID;
        public bool isCurrentTestEnv;
        public int udpClientServerTimeSpan;
        public FudaoConfig(string cacheDirPath, string runtimeDir)
        {
            this.cacheDirPath = cacheDirPath;
            this.runtimeDir = runtimeDir;
        }
    }
}
