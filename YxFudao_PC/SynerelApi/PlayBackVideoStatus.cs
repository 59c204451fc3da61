/*
 * Playback video status codes from 0 to 5. The default value 0 is lessonNotExist.
 */
namespace YxFudao_PC.SynerelApi
{
    public enum PlayBackVideoStatus
    {
        lessonNotExist = 0, // 课程不存在
        lessonNotFinish = 1, // 课程未完成
        playbackNotGenerated = 2, // 视频未生成
        playbackFailedGenerated = 3, // 视频生成失败
        playbackSuccessGenerated = 4, // 视频生成完毕
        playbackNotVideo = 5, // 无视频
    }
}
