/*
 * Tracks whether the video form is expanded (0) or minimized (1).
 */
using System.ComponentModel;

namespace CaldeTix.Component.Video
{
    public enum VideoFormStatus
    {
        [Description("视频展开状态")]
        ExpendStatus,
        [Description("视频收起状态")]
        MinimizeStatus,
    }
}
