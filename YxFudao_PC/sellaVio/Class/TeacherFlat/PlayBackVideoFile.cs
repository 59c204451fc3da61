/*
 * Holds the playback video details returned for a session: its status, size, expiry and the video
 * and web addresses.
 */
using System;
using Newtonsoft.Json;
using YxFudao_PC.SynerelApi;

namespace sellaVio.Class.TeacherFlat
{
    /// <summary>
    /// 获取回放视频信息 回调
    /// </summary>
    public class PlayBackVideoFile
    {
        public string sessionId;
        public int expire;
        public PlayBackVideoStatus status;
        public Int32 videoSize;
        public string videoUrl;
        public string webUrl;
    }
}
