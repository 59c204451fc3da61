/*
 * Names the courseware slide page kinds, grouped by lesson section, with values 0 to 11 and
 * Chinese Description labels. The regions only group members in the editor and have no effect at
 * run time.
 */
namespace TalveLix.Models
{
    /// <summary>
    /// The member names are lower-case, and they are what ToString returns and what Enum.Parse
    /// matches. A case-sensitive parse of "Theme" fails, while "theme" returns 0, which is also the
    /// default value. The region spanning theme to end encloses the inner regions, and every
    /// #region needs its own #endregion or the file does not compile. The label on review uses a
    /// slash where its region title uses a hyphen.
    /// </summary>
    public enum CoursewarePptType
    {
        /// <summary>
        /// 一、 课前SKTP
        /// </summary>
        #region 一、 课前SKTP
        //1、课堂标题
        [System.ComponentModel.Description("课堂标题")]
        theme = 0,
        /// <summary>
        /// 2、 课前准备
        /// </summary>
        #region 2、 课前准备
        [System.ComponentModel.Description("课前准备")]
        ready = 1,
        #endregion



        /// <summary>
        /// 3、作业-复习回顾
        /// </summary>
        #region 3、作业-复习回顾
        [System.ComponentModel.Description("作业/复习回顾")]
        review = 2,
        #endregion

        /// <summary>
        /// 4、 老师自我介绍
        /// </summary>
        #region 4、 老师自我介绍
        [System.ComponentModel.Description("自我介绍")]
        introduce = 3,
        #endregion



        /// <summary>
        /// 5、 课程目标
        /// </summary>
        #region 5、 课程目标
        [System.ComponentModel.Description("课程目标")]
        target = 4,
        #endregion

        /// <summary>
        /// 6、 课堂大总结
        /// </summary>
        #region 6、 课堂大总结
        [System.ComponentModel.Description("课堂大总结")]
        summary = 5,
        #endregion

        /// <summary>
        /// 7、 规划预期
        /// </summary>
        #region 7、 规划预期
        [System.ComponentModel.Description("规划预期")]
        plan = 6,
        #endregion

        /// <summary>
        /// 8、 课堂结束页
        /// </summary>
        #region 8、 课堂结束页
        [System.ComponentModel.Description("课堂结束页")]
        end = 7,
        #endregion
        #endregion
        /// <summary>
        /// 二、SKTP - 知识讲解页
        /// </summary>
        #region  二、SKTP - 知识讲解页
        [System.ComponentModel.Description("知识讲解")]
        category_point = 8,
        #endregion

        /// <summary>
        /// 三、课堂总结
        /// </summary>
        #region  三、课堂总结
        [System.ComponentModel.Description("课堂小结")]
        category_summary = 9,
        #endregion

        /// <summary>
        /// 四、例题
        /// </summary>
        #region 四、例题
        [System.ComponentModel.Description("题干")]
        stem = 10,
        #endregion
        /// <summary>
        /// 五、例题
        /// </summary>
        #region 五、例题
        [System.ComponentModel.Description("解析")]
        analysis = 11
        #endregion
    }
}
