/*
 * Holds one page of a resource list query, filled from up to three sources: a plain Resource list,
 * teacher resource data, or courseware data. The paging properties read teacher data before
 * courseware data to report whether the last page was reached, where the next page starts and
 * which search string to repeat. resItemDataList flattens whichever source the mode and
 * availability select into ResItemData rows for display. Each read of resItemDataList builds a new
 * list, so changes to that list do not carry over to the next read.
 */
using System.Collections.Generic;
using System.Linq;
using sellaVio.Class.TeacherFlat;
using System;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace sellaVio.Class.Res
{
    /// <summary>
    /// Result of a resource list query; the mode decides which of the three sources is read.
    /// </summary>
    public class GetResourceRes
    {
        public int res;
        public int count;
        public int total;
        /// <summary>
        /// Plain resource rows. They are read only outside the PPT modes, and only when teacher
        /// data or its list is null.
        /// </summary>
        public List<Resource> list = null;
        /// <summary>
        /// Selects the branch in resItemDataList. PPT and CertainPPT read courseware only, and
        /// every other value tries teacher data and then the plain list.
        /// </summary>
        public ResouceMode mode;
        public string infoAdditon;
        /// <summary>
        /// ppt思路
        /// </summary>
        public TeacherResourceListData teacherResouceData = null;
        /// <summary>
        /// 课件
        /// </summary>
        public CoursewarelistData courseWarelistData = null;



        /// <summary>
        /// A page shorter than its limit means there are no more pages. Teacher data is checked
        /// first, and when it is present the courseware data is not consulted.
        /// </summary>
        public bool HasQueryAll
        {
            get
            {
                // If teacher data exists but its list is null, the courseware page is checked
                // instead. Example: with limit 20, a page of 15 rows returns true, and a full page
                // of 20 returns false. With no usable source the result is false.
                if (this.teacherResouceData != null && this.teacherResouceData.resoucelist != null)
                {
                    if (this.teacherResouceData.resoucelist.Count < teacherResouceData.limit)
                    {
                        return true;
                    }
                }
                else if (this.courseWarelistData != null && this.courseWarelistData.coursewares != null)
                {
                    if (this.courseWarelistData.coursewares.Count < courseWarelistData.limit)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        


        /// <summary>
        /// 用于获取下一页的起始参数
        /// </summary>
        public int Start
        {
            get
            {
                // Teacher data wins when both are present; the result is 0 when neither is
                // present.
                if (this.teacherResouceData != null)
                {
                    // Unlike HasQueryAll, teacher data wins here even when its list is null, so
                    // its start is returned without looking at courseware.
                    return this.teacherResouceData.start;
                }
                else if (this.courseWarelistData != null)
                {
                    return this.courseWarelistData.start;
                }
                return 0;
            }
        }
        /// <summary>
        /// 用于获取下一页的检索条件
        /// </summary>
        public string SearchStr
        {
            get
            {
                // Uses the same precedence as Start. The result is an empty string rather than
                // null when neither source is present.
                if (this.teacherResouceData != null)
                {
                    return this.teacherResouceData.searchstr;
                }
                else if (this.courseWarelistData != null)
                {
                    return this.courseWarelistData.searchstr;
                }
                return "";
            }
        }

        public List<ResItemData> resItemDataList
        {
            get
            {
                // The result is never null. It is empty when the selected source is missing or has
                // no rows.
                List<ResItemData> list = new List<ResItemData>();
                // PPT modes read only courseware. Other modes prefer teacher data over the plain
                // list, even when the teacher list is empty.
                if (mode == ResouceMode.PPT || ResouceMode.CertainPPT == mode)
                {
                    // In PPT modes a null or empty courseware list gives an empty result, even
                    // when teacher data or the plain list has rows.
                    if (this.courseWarelistData != null && this.courseWarelistData.coursewares != null && this.courseWarelistData.coursewares.Count > 0)
                    {
                        foreach (var item in this.courseWarelistData.coursewares)
                        {
                            ResItemData data = new ResItemData();
                            data.resMode = this.mode;
                            // realResObj holds the source item itself, so its type depends on the
                            // branch: a courseware item, a teacher resource item or a Resource.
                            data.realResObj = item;
                            data.gradeStr = item.GradeStr;
                            // shortcutUrl stays empty for courseware and teacher rows. Only plain
                            // Resource rows fill it, from snap_url.
                            data.shortcutUrl = "";
                            data.eSubject = item.eSubject;
                            data.subjectStr = item.SubjectDescription;
                            data.title = item.name;
                            // Fixed 24-hour format.
                            data.createTimeStr = item.LastModifyTime.ToString("yyyy-MM-dd HH:mm:ss");
                            list.Add(data);
                        }
                    }

                }
                else
                {
                    if (this.teacherResouceData != null && this.teacherResouceData.resoucelist != null)
                    {

                        foreach (var item in this.teacherResouceData.resoucelist)
                        {
                            ResItemData data = new ResItemData();
                            // Only this branch sets resType; the other branches leave the default.
                            data.resType = item.ResType;
                            data.resMode = this.mode;
                            data.realResObj = item;
                            data.gradeStr = item.GradeStr;
                            data.shortcutUrl = "";
                            data.eSubject = item.eSubject;
                            data.subjectStr = item.SubjectDescription;
                            data.title = item.title;
                            data.createTimeStr = item.LastModifyTime.ToString("yyyy-MM-dd HH:mm:ss");
                          
                            list.Add(data);
                        }


                    }
                    else if (this.list != null && this.list.Count > 0)
                    {

                        foreach (var item in this.list)
                        {
                            ResItemData data = new ResItemData();
                            data.resMode = this.mode;
                            data.realResObj = item;
                            // Plain Resource rows set no eSubject, so it keeps its default. Grade
                            // and subject are copied as the strings received.
                            data.gradeStr = item.grade;
                            data.shortcutUrl = item.snap_url;
                            data.subjectStr = item.subject;
                            data.title = item.title;
                            // Passed through as received.
                            data.createTimeStr = item.create_time;
                            list.Add(data);
                        }
                    }

                }


                return list;
            }
        }

    }
}
