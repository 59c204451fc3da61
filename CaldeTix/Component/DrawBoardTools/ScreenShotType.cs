namespace CaldeTix.Component.DrawBoardTools
{
    /// <summary>
    /// 截图的三种状态
    /// </summary>
    public enum ScreenShotType
    {
        //截图模式
        screenshot = 0,

        //停靠面板
        dockboard = 1,

        //转屏
        rotate = 2
    }
}
