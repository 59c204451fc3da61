namespace CaldeTix.Component.Video
{
    /// <summary>
    /// 视频收起toclassvideo
    /// </summary>
    public delegate void ClassVideoMinmizeHandler();
}
