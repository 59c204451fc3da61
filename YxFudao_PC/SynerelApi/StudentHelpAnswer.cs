using System.ComponentModel;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// 学生疑问答案枚举
    /// </summary>
    public enum StudentHelpAnswer
    {
        /// <summary>
        /// 第一个问题的解决方案
        /// </summary>
        [Description("可以上课的设备有：手机，平板，电脑。")]
        ANSWER1 = 0,

        /// <summary>
        /// 第二个问题的解决方案
        /// </summary>
        [Description("手机，平板，电脑登录好星课软件都是可以看到课程回放的，网页登录了星课官网也是可以观看的。")]
        ANSWER2 = 1,

        /// <summary>
        /// 第三个问题的解决方案
        /// </summary>
        [Description("上课前需要关闭其它软件，确认网络畅通，佩戴好能正常使用的耳机（耳机能很好 的消除噪音）。")]
        ANSWER3 = 2,

        /// <summary>
        /// 第四个问题的解决方案
        /// </summary>
        [Description("如果是笔记本电脑，可以使用网线连接或者离路由器近一些，Wi-Fi网络差的话也可以先使用手机热点。")]
        ANSWER5 = 3,

        /// <summary>
        /// 第五个问题的解决方案
        /// </summary>
        [Description("可以使用左下方的设备检测功能对耳机进行测试。")]
        ANSWER6 = 4
    }
}
