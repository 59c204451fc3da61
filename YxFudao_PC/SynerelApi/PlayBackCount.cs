using System.Collections.Generic;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// Counts nested by lesson type, then by subject. Example: an item of type 2 holding subject
    /// type 1 with count 5 means five regular math lessons.
    /// </summary>
    public class PlayBackCount
    {
        /// <summary>
        /// 试听课和常规课的课时信息
        /// </summary>
        public List<PlayBackCountItem> lessons { get; set; }

    }

    public class PlayBackCountItem
    {
        /// <summary>
        /// 课程种类 1-试听课 2-常规课
        /// </summary>
        public int type { get; set; }

        /// <summary>
        /// 各科目的课程包含课程数量
        /// </summary>
        public List<PlayBackCountSubject> subjects { get; set; }

    }

    public class PlayBackCountSubject
    {
        /// <summary>
        /// 科目
        /// 科目对应列表 0-不限科目，1-数学，2-英语，3-语文
        /// </summary>
        public int type { get; set; }
        /// <summary>
        /// 课程数量
        /// </summary>
        public int count { get; set; }
    }
}
