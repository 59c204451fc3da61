/*
 * Audio device states and audio module versions, each labeled by a Description attribute. Working
 * and OldModule are implicitly 2, and AudioMode has no member for its default value of 0.
 */
namespace sellaVio.Class.Audio
{
    public enum AudioStatus
    {
        [System.ComponentModel.Description("可用空闲状态")]
        Available=0,
        [System.ComponentModel.Description("启动失败状态")]
        OpenFail=1,
        [System.ComponentModel.Description("正在工作中")]
        Working,
    }

    public enum AudioMode
    {
        [System.ComponentModel.Description("音频新版本")]
        NewModule=1,
        [System.ComponentModel.Description("音频旧版本")]
        OldModule,
    }
}
