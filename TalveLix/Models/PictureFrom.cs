using TalveLix.Util;

namespace TalveLix.Models
{
    /// <summary>
    /// The last four members have no explicit values, so they take 7, 8, 9 and 10 from
    /// COURSEWARE_HFS = 6; putting a member before them shifts their numbers.
    /// </summary>
    public enum PictureFrom
    {
        /// <summary>
        /// 知识库来源课件
        /// </summary>
        COURSEWARE_KB = 1,
        /// <summary>
        /// 普通课堂老师上传来源课件
        /// </summary>
        COURSEWARE_SELF_UPLOAD = 2,
        /// <summary>
        /// 卡片定制课件
        /// </summary>
        COURSEWARE_CARD = 3,
        /// <summary>
        /// 普通图片
        /// </summary>
        COMMON = 4,
        /// <summary>
        /// 当yxServiceTime和yxServerTime都不为0的图片,都传入第二层图片(刷新pdf)
        /// </summary>
        BOTH_BEFORE_TWO = 5,
        /// <summary>
        /// HFS来源课件
        /// </summary>
        COURSEWARE_HFS = 6,
        /// <summary>
        /// 课件分类
        /// </summary>
        COURSEWARE_CATEGORY,
        /// <summary>
        /// 课件目标
        /// </summary>
        COURSEWARE_TARGET,
        /// <summary>
        /// 课件总结
        /// </summary>
        COURSEWARE_SUMMARY,
        /// <summary>
        /// 老师上传课件
        /// </summary>
        COURSEWARE
    }
}
