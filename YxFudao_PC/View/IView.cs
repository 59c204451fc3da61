/*
 * Collects view-level types: toast styles, main-form resize and send-message delegates, a forced
 * refresh kind, a timer-finished delegate, media player states, playback rates and rounded-corner
 * styles for drawn buttons.
 */
namespace YxFudao_PC.View
{
    /// <summary>
    /// 弹出框类型
    /// </summary>
    public enum AlertType
    {
        /// <summary>
        /// 是否二选一按钮
        /// </summary>
        YesOrNo,

        /// <summary>
        /// 单个"是"按钮
        /// </summary>
        Yes,

        /// <summary>
        /// 单个"否"按钮
        /// </summary>
        No,

        /// <summary>
        /// 纯文字 无按钮
        /// </summary>
        Toast
    }

    public enum ToastType
    {
        None,
        Warning,
        Error,
        Success
    }
    //主窗口缩放事件句柄
    public delegate void OnMainFormResizeHandler(bool isMinimized);

    //发送消息事件
    public delegate void SendMessageHandler(string username, string displayname);

    //强制刷新界面类型
    public enum OpRefreshType
    {
        None,
        ConnectFudaoStatus
    }

    //timer完成事件
    public delegate void TickFinishHandler();

    //wmp状态码
    public enum PlayerState
    {
        /// <summary>
        /// Numbered 0 to 12 in the order of Windows Media Player's playState values, so an integer
        /// from the player casts directly to its member.
        /// </summary>
        wmppsUndefined,
        wmppsStopped ,
        wmppsPaused ,            
        wmppsPlaying ,	        
        wmppsScanForward,       
        wmppsScanReverse,       
        wmppsBuffering,         
        wmppsWaiting,           
        wmppsMediaEnded,
        wmppsTransitioning,
        wmppsReady,
        wmppsReconnecting,
        wmppsLast
    }
    //视频播放速率
    public enum VideoPlayRate
    {
        /// <summary>
        /// Each rate carries its multiplier as Description text, from 1.0X at 0 to 2.0X at 4.
        /// </summary>
        [System.ComponentModel.Description("1.0X")]
        Rate_100,
        [System.ComponentModel.Description("1.25X")]
        Rate_125,
        [System.ComponentModel.Description("1.5X")]
        Rate_150,
        [System.ComponentModel.Description("1.75X")]
        Rate_175,
        [System.ComponentModel.Description("2.0X")]
        Rate_200
    }
    //绘制按钮组合方式
    public enum RoundStyle
    {
        None,
        All,
        Left,
        Right,
        Top,
        Bottom,
        BottomLeft,
        BottomRight
    }
}
