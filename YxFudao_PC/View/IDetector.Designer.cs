using System.ComponentModel;

namespace YxFudao_PC.View
{
    //设备检测界面所处环境： 设置界面 上课界面 答疑界面
    public enum DetectSite
    {
        [Description("设置界面")]
        SETTINGS_SITE = 0,
        [Description("上课界面")]
        CLASS_SITE,
        [Description("答疑界面")]
        QA_SITE
    }
    /// <summary>
    /// 数据类别
    /// </summary>
    public enum DeviceDataType
    { 
        /// <summary>
        /// 无
        /// </summary>
        [Description("无")]
        NULL = 0,
        /// <summary>
        /// 扬声器
        /// </summary>
        [Description("扬声器")]
        Loudspeak = 1,
        /// <summary>
        /// 麦克风
        /// </summary>
        [Description("麦克风")]
        Microphone = 2,
        /// <summary>
        /// 摄像头
        /// </summary>
        [Description("摄像头")]
        Camera = 3
    }
    /// <summary>
    /// 设备检测界面状态
    /// </summary>
    public enum DeviceDetectionClickType
    { 
        /// <summary>
        /// 未开始检测
        /// </summary>
        [Description("未开始检测")]
        None = 0,
        /// <summary>
        /// 网络检测
        /// </summary>
        [Description("网络检测")]
        Network,
        /// <summary>
        /// 扬声器检测
        /// </summary>
        [Description("扬声器检测")]
        Loudspeaker,
        /// <summary>
        /// 麦克风检测
        /// </summary>
        [Description("麦克风检测")]
        Microphone,
        /// <summary>
        /// 摄像头检测
        /// </summary>
        [Description("摄像头检测")]
        Camera,
        /// <summary>
        /// 手写板检测
        /// </summary>
        [Description("手写板检测")]
        Pen
    }
    /// <summary>
    /// 课外麦克风检测状态
    /// </summary>
    public enum MicrophoneDetectState
    { 
        /// <summary>
        /// 未开始检测
        /// </summary>
        [Description("未开始检测")]
        None,
        /// <summary>
        /// 网络检测中
        /// </summary>
        [Description("网络检测中")]
        NetworkING,
        /// <summary>
        /// 录音及播放界面
        /// </summary>
        [Description("录音及播放界面")]
        Mic,
        /// <summary>
        /// 听得到
        /// </summary>
        [Description("听得到")]
        YesListen,
        /// <summary>
        /// 听不到
        /// </summary>
        [Description("听不到")]
        NoListen,
    }

}
