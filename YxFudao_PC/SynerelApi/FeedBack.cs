using Newtonsoft.Json;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// 课程有问题---学生课时反馈体
    /// </summary>
    public class FeedBack
    {
        /// <summary>
        /// 课程统一id
        /// </summary>
        public string quavirixId;
        /// <summary>
        /// 上视频不清楚　（ 1 ）
        ///  上课卡断掉线　（  2 ）
        ///  屏幕卡顿／点不动　（  4 ）
        /// 老师没上课　（ 8 ）
        ///  课件卡顿 （ 16 ）
        ///  其他　（  32 ）
        /// </summary>
        public int feedback;

    }
}
