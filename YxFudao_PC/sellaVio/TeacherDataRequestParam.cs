/*
 * Paging and filter parameters for teacher list queries; the fetched page is kept in teacherList.
 * One constructor covers a search-based list and the other a grade and subject filter with a flag.
 * Both clamp start to at least 0 and turn a limit below 1 into 20. GetParamStr adds only the
 * filters that are set, and HasQueryAll treats a page shorter than limit as the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace sellaVio
{
    public class TeacherDataRequestParam
    {
        /// <summary>
        /// -1 means no filter. grade is only sent when it is 1, 2 or 3, and subject is sent for any
        /// value other than -1.
        /// </summary>
        public int grade=-1;
        public int subject=-1;
        public int start;
        public int limit;
        public string search;
        public bool isTYTeacher = false;
        public List<TeacherData> teacherList;
        /// <summary>
        /// No clamping happens here, so limit stays 0 and HasQueryAll can never be true unless
        /// limit is set later.
        /// </summary>
        public TeacherDataRequestParam()
        { 
        }

        /// <summary>
        /// 用于翱翔模式老师列表以及切老师列表
        /// </summary>
        /// <param name="st"></param>
        /// <param name="lt"></param>
        /// <param name="searchstr"></param>
        public TeacherDataRequestParam(int st,int lt,string searchstr)
        {
            this.start = st;
            if (this.start < 0)
            {
                this.start = 0;
            }
            this.limit = lt;
            if (this.limit < 1)
            {
                this.limit = 20;
            }
            this.search = searchstr;
        }

        /// <summary>
        /// 用于精准模式切换老师
        /// </summary>
        /// <param name="gd"></param>
        /// <param name="sb"></param>
        /// <param name="st"></param>
        /// <param name="lt"></param>
        /// <param name="istyteacher"></param>
        public TeacherDataRequestParam(int gd,int sb, int st, int lt,bool istyteacher)
        {
            this.grade = gd;
            this.subject = sb;
            this.start = st;
            if (this.start<0)
            {
                this.start = 0;
            }
            this.limit = lt;
            if (this.limit < 1)
            {
                this.limit = 20;
            }
            isTYTeacher = istyteacher;
        }

        /// <summary>
        /// Stays false while teacherList is null, because no list is created up front.
        /// </summary>
        public bool HasQueryAll
        {
            get
            {
                if (teacherList != null  && teacherList.Count < limit)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Example: grade 2, subject 3, start 0, limit 20, no search and the flag set give
        /// start=0&amp;limit=20&amp;grade=2&amp;subject=3&amp;isTYTeacher=true. search is inserted
        /// exactly as given.
        /// </summary>
        public string GetParamStr
        {
            get
            {
                string retStr = string.Format("start={0}&limit={1}",start, limit);
                if (grade == 1 || grade == 2 || grade == 3)
                {
                    retStr += string.Format("&grade={0}", grade);
                }
                if (subject != -1)
                {
                    retStr += string.Format("&subject={0}", subject);
                }
                if (!string.IsNullOrEmpty(search))
                {
                    retStr += string.Format("&search={0}", search);
                }
                if (this.isTYTeacher)
                {
                    retStr += string.Format("&isTYTeacher={0}","true");
                }
                return retStr;
            }
        }
    }
}
