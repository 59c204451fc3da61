using System;

namespace YxFudao_PC.View
{
    /// <summary>
    /// Mutable field holder with no validation; a new instance starts paused at progress 0, volume
    /// 100, with videoUrl null.
    /// </summary>
    public class VideoPlayerDtata
    {
        /// <summary>
        /// 视频链接
        /// </summary>
        public String videoUrl;
        /// <summary>
        /// 播放倍速
        /// </summary>
        public VideoPlayRate videoRate;
        /// <summary>
        /// 视频是否正在播放
        /// </summary>
        public Boolean NowPlayerStatus = false;
        /// <summary>
        /// 目前视频进度
        /// </summary>
        public double NowProgress = 0;
        /// <summary>
        /// 目前视频音量
        /// </summary>
        public int Volume = 100;
    }
}
