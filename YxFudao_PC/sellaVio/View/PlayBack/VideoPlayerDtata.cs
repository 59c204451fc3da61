/*
 * Holds a video's address, play status, progress and volume, which defaults to 100.
 */
namespace sellaVio.View.PlayBack
{
    public class VideoPlayerDtata
    {
        //视频地址
        public string videoUrl ;
        //播放状态
        public bool NowPlayerStatus ;
        //播放进度
        public double NowProgress;

        public int Volume = 100;
    }
}
