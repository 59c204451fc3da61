/*
 * Describes the courseware shared after a class. One CwInfo record, keyed by quavirixId, holds a
 * list of CSItem entries, each with an id, type, name and resource URL.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    ///  上课分享后的课件信息结构体
    /// </summary>
    public class CwInfo
    {
        /// <summary>
        /// 授课课时统一ID
        /// </summary>
        public string quavirixId;
        /// <summary>
        /// 课件信息
        /// </summary>
        public List<CSItem> coursewaresInfo;


        /// <summary>
        /// Never returns null. On first read of a missing list it creates an empty one and stores
        /// it in coursewaresInfo, so items added through this property are kept.
        /// </summary>
        public List<CSItem> CourseWaresInfoList
        {
            get
            {
                if(coursewaresInfo==null)
                {
                    coursewaresInfo = new List<CSItem>();
                }
                return coursewaresInfo;
            }
        }
    }

    public class CSItem
    {
        /// <summary>
        /// 课件分享的唯一ID
        /// </summary>
        public string id;
        /// <summary>
        /// 课件类型
        /// </summary>
        public int type;
        /// <summary>
        /// 课件名称
        /// </summary>
        public string name;

        public string resourceUrl;
    }




}
