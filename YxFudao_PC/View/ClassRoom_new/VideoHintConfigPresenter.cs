using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.View.ClassRoom_new
{
    /// <summary>
    /// 视频提示框类型
    /// </summary>
    public enum CompStyle
    {
        //展开
        Expand,
        //收起
        Shrink
    }

    /// <summary>
    /// 视频窗口状态
    /// </summary>
    public enum VideoFormStatus{
        /// <summary>
        /// 视频展开状态
        /// </summary>
        [System.ComponentModel.Description("视频展开状态")]
        ExpendStatus,
         /// <summary>
        /// 视频收起状态
        /// </summary>
        [System.ComponentModel.Description("视频收起状态")]
        MinimizeStatus
    }
}
