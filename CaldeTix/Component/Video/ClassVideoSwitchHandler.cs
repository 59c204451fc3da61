namespace CaldeTix.Component.Video
{
    /// <summary>
    /// 视频切换toclassvideo
    /// </summary>
    public delegate void ClassVideoSwitchHandler();
}
