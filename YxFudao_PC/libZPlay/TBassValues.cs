using System;
using System.Runtime.InteropServices;

namespace libZPlay
{
    //  错误值
    public enum TBPMDetectionMethod
    {
        dmPeaks,
        dmAutoCorrelation
    }

    //	回调函数
    public delegate int TCallbackFunc(uint objptr, int user_data, TCallbackMessage msg, uint param1, uint param2);

    //	--FFT
    public enum TFFTGraphHorizontalScale
    {
        gsLogarithmic, //	对数方式
        gsLinear //	线性
    }

    public enum TFFTGraphSize
    {
        FFTGraphMinWidth = 100, //	Graph宽
        FFTGraphMinHeight = 60 //	Graph高
    }

    public enum TFFTGraphType
    {
        /// <summary>
        /// Each style comes as a left/right pair, with even values putting the left channel on top
        /// and odd values the right, e.g. gtBarsRightOnTop is 5. gtSpectrum (6) has no pair.
        /// </summary>
        gtLinesLeftOnTop, // 左声道上方排列线形频谱图
        gtLinesRightOnTop, // 右声道上方排列线形频谱图
        gtAreaLeftOnTop, // 左声道上方排列区域频谱图
        gtAreaRightOnTop, // 右声道上方排列区域频谱图
        gtBarsLeftOnTop, // 左声道上方排列柱状频谱图
        gtBarsRightOnTop, // 右声道上方排列柱状频谱图,FFT坐标
        gtSpectrum // 频谱，XY轴为像素点，和前面类似
    }


    //  FFT支持的窗口函数
    //---------- FFT
    public enum TFFTWindow
    {
        /// <summary>
        /// Numbering starts at 1, so an unset window (0) is no member.
        /// </summary>
        fwRectangular = 1, //  矩形窗口
        fwHamming = 2, // Hamming窗口，又称为加里（其中K=25/46，a1=21/50），能有效抑制邻近旁瓣
        fwHann = 3, // 一种非常著名的窗口函数，有时被称为Hann窗口与Hamming窗口类似 K=1/2,a1=1/2
        fwCosine = 4, // Cosine窗口
        fwLanczos = 5, // Lanczos窗口
        fwBartlett = 6, // 巴特利特（Bartlett）窗口，又称三角窗对FFT视窗函数进行了运算修改使得在其零填充的情况下开始和结束处值为零
        fwTriangular = 7, // 三角窗口，以MathCAD中的公式为准，它与Bartlett窗口基本一致
        fwGauss = 8, // 高斯窗口
        fwBartlettHann = 9, // Bartlett-Hann窗口
        fwBlackman = 10, // Blackman窗口
        fwNuttall = 11, // Nuttall窗口，不太明显
        fwBlackmanHarris = 12, // Blackman-Harris窗口
        fwBlackmanNuttall = 13, // Blackman-Nuttall窗口
        fwFlatTop = 14 // Flat Top窗口（平顶窗口），它是一个非常宽的窗口
        //  用它能测试衍射波形 举例 二分频 3/8 含有2 1/2 1/8
    };

    //  ID3信息结构体
    [StructLayout(LayoutKind.Explicit, CharSet = CharSet.Unicode)]
    public struct TID3Info
    {
        /// <summary>
        /// Offsets step by 4, one string reference each, which fits only a 32-bit process. The
        /// trailing numbers are the ID3v1 field sizes in bytes.
        /// </summary>
        [FieldOffset(0)] public string Title; //	标题属性的空终止字符串	30
        [FieldOffset(4)] public string Artist; //	艺术家属性的空终止字符串	30
        [FieldOffset(8)] public string Album; //	专辑属性的空终止字符串	30
        [FieldOffset(12)] public string Year; //	年属性的空终止字符串	4			        
        [FieldOffset(16)] public string Comment; //	注释属性的空终止字符串	28
        [FieldOffset(20)] public string Track; //	音轨属性的空终止字符串如"1",2																								****
        [FieldOffset(24)] public string Genre; //	风格属性的空终止字符串如"ACID", "BLUES" }							
    }

    public struct TID3Picture
    {
        public bool PicturePresent; //专辑图片是否存在。如果存在，下面的值被设置以确定图片内容,bool
        public int PictureType; //	0 为 “其他”  3 为图片封面（通常）PictureType:int
        public string Description; //	图片的描述PictureDescription:String
        public System.Drawing.Bitmap Bitmap; //	图片,Bitmap
        public System.IO.MemoryStream BitStream; //	图片,Stream																							*
        // 3 MIME_PNG (PNG image)
        // 4 MIME_JPEG (JPEG image)
        // 5 MIME_URL (Image URL)
        // 6 unsupported image type
        // 7 MIME_BMP (BMP image)
    }

    //  ID3结构体扩展
    public struct TID3InfoEx
    {
        public string Title; //	标题属性的空终止字符串	30
        public string Artist; //	艺术家属性的空终止字符串	30
        public string Album; //	专辑属性的空终止字符串	30
        public string Year; //	年属性的空终止字符串	4			        
        public string Comment; //	注释属性的空终止字符串	28
        public string Track; //	音轨属性的空终止字符串如"1",2																								****
        public string Genre; //	风格属性的空终止字符串如"ACID", "BLUES" } 

        public string AlbumArtist; // 专辑艺术家. Album artist. Zero terminated string, or null 
        public string Composer; // 作曲. Composer. Zero terminated string, or null
        public string OriginalArtist; // 原始演出. Original artist. Zero terminated string, or null
        public string Copyright; // 版权信息. Copyright information. Zero terminated string, or null for none
        public string URL; // URL连接. URL link. Zero terminated string, or null for none   
        public string Encoder; // 编码. Encoder. Zero terminated string, or null
        public string Publisher; // 发布信息. Publisher. Zero terminated string, or null
        public int BPM; // BPM数值. BPM value

        public TID3Picture Picture;
    }

    //ID3条目版本
    public enum TID3Version
    {
        /// <summary>
        /// Starts at 1, so the value equals the ID3 major version.
        /// </summary>
        id3Version1 = 1,
        id3Version2 = 2
    }

    //  流装载方式
    public enum TSeekMethod
    {
        /// <summary>
        /// Each method is a distinct power of two and none is 0, so default(TSeekMethod) names no
        /// method.
        /// </summary>
        smFromBeginning = 1, //	从流文件头装载
        smFromEnd = 2, //	从流文件末尾装载
        smFromCurrentForward = 4, //	从当前位置往后装载
        smFromCurrentBackward = 8 //	从当前位置往前装载
    }

    //  设置项
    public enum TSettingID
    {
        /// <summary>
        /// Each setting's range and default are in the comment below its member, not above it.
        /// </summary>
        sidWaveBufferSize = 1,
        //  播放器Waveout缓冲区大小设置.WaveBufferSize [millisec]. Valid values: 1 - 2000. Default: 200
        sidAccurateLength = 2,
        //  更精确地 测定文件长度.AccurateLength [0/1 = off/on]. Valid values: 0 and 1. Default: 1
        sidAccurateSeek = 3,
        //  定位播放.AccurateSeek [0/1 = off/on]. Valid values: 0 and 1. Default: 1
        sidSamplerate = 4,
        //  采样率.For PCM streams [Hz]. Valid values: 8000 - 96000 Default: 44100
        sidChannelNumber = 5,
        //  采样通道数.For PCM streams [channels]. Valid values: 1 - 2. Default: 2
        sidBitPerSample = 6,
        //  比特率.For PCM streams. Valid values: 8, 16, 24, 32. Default: 16
        sidBigEndian = 7 //   是否是大数？.For PCM streams. Valid values: 0, 1. Default: 0
    }


    //  播放器回调函数消息类型
    public enum TCallbackMessage
    {
        /// <summary>
        /// Values are positional from MsgStop = 0, and TCallbackFunc receives them as numbers, so
        /// keep the order.
        /// </summary>
        MsgStop, //	流播放完毕或被停止
        MsgTrackInfoChanged, //	当MP3数据流检测到TrackInfo被改变时触发
        MsgHttpStatus, //	HTTP状态改变
        MsgIODeviceStatus, //	IO设备（比如声卡）状态改变
        MsgOggCommentInfo, //	OGG注解信息改变
        MsgID3Info, //	获取ID3信息
        MsgPlay //	播放流被触发
    }

    //  流播放格式
    public enum TStreamFormat
    {
        /// <summary>
        /// sfAutodetect (1000) asks for detection rather than naming a format and stands apart from
        /// the codes 0–9. sfUnknown is the default.
        /// </summary>
        sfUnknown = 0,
        sfMp3 = 1,
        sfOgg = 2,
        sfWav = 3,
        sfPCM = 4,
        sfFLAC = 5,
        sfFLACOgg = 6,
        sfAC3 = 7,
        sfAacADTS = 8,
        sfWaveIn = 9,
        sfAutodetect = 1000
    }

    //   流文件信息
    [StructLayout(LayoutKind.Explicit)]
    public struct TStreamHMSTime
    {
        /// <summary>
        /// Four 4-byte uints at 4-byte steps make 16 bytes, e.g. 1:02:03.004 is hour 1, minute 2,
        /// second 3, millisecond 4.
        /// </summary>
        [FieldOffset(0)] public uint hour; //小时数
        [FieldOffset(4)] public uint minute; //分钟数
        [FieldOffset(8)] public uint second; //秒数
        [FieldOffset(12)] public uint millisecond; //毫秒数
    }
}
