/*
 * Builds teacher search queries and holds the teacher list and teacher detail records that a
 * search returns. TeacherDataRequestParam normalizes paging in its constructors and builds a query
 * string from only the filters that are set. Once teacherList is filled, HasQueryAll reports
 * whether the last page came back short. TeacherData and TeacherDataDetail carry deserialized
 * fields and add display helpers: a name with the 老师 suffix, comma-joined subject and period text,
 * and mappings from raw integers to TeacherOnlineStatus and BoundRelationship that fall back to a
 * default for unknown values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.SynerelApi
{
    /// <summary>
    /// 老师搜索请求参数
    /// </summary>
    public class TeacherDataRequestParam
    {
        /// <summary>
        /// -1 marks "not set". GetParamStr sends start, limit, grade, subject, search and isTYTeacher.
        /// </summary>
        public int grade=-1;   //年级  grade=1 小学 grade=2 初中 grade=3 高中
        /// <summary>
        /// Left at -1 it is omitted from the query; any other value, including 0, is sent.
        /// </summary>
        public int subject=-1;    //科目  subject 数值与kSubject表示一致
        /// <summary>
        /// Only a true value adds isTYTeacher to the query.
        /// </summary>
        public bool isTYTeacher;     //是否学生有效体验的教师  isTYTeacher=true 学生体验过的老师 不必填

        /// <summary>
        /// 分页起始位置
        /// </summary>
        public int start;
        /// <summary>
        /// 每页单位数量
        /// </summary>
        public int limit;

        /// <summary>
        /// 搜索关键字
        /// </summary>
        public string search;
        ///<summary>
        ///搜索返回老师列表
        ///</summary>
        public List<TeacherData> teacherList;

        /// <summary>
        /// This form keeps start and limit at 0 and grade and subject at -1.
        /// </summary>
        public TeacherDataRequestParam() { }

        /// <summary>
        /// Keyword search. A negative start becomes 0 and a limit below 1 becomes 20, e.g. (-5, 0,
        /// "x") gives start 0 and limit 20. Grade and subject stay at -1.
        /// </summary>
        public TeacherDataRequestParam(int st, int lt, string searchstr)
        {
            start = st;

            if (start < 0)
            {
                start = 0;
            }

            limit = lt;
            if (limit < 1)
            {
                limit = 20;
            }
            search = searchstr;
        }

        /// <summary>
        /// Filtered search with the same paging clamps. Grade and subject are stored as given and
        /// filtered later in GetParamStr.
        /// </summary>
        public TeacherDataRequestParam(int gd, int sb, int st, int lt,bool istyteacher)
        {
            grade = gd;
            subject = sb;
            start = st;
            if (start < 0)
            {
                start = 0;
            }

            limit = lt;
            if (limit < 1)
            {
                limit = 20;
            }
            isTYTeacher = istyteacher;
        }

        /// <summary>
        /// True only when teacherList is set and holds fewer items than limit, e.g. 13 results with
        /// limit 20. A full page of 20 or a null list returns false, so another page may still
        /// exist.
        /// </summary>
        public bool HasQueryAll
        {
            get
            {
                if (teacherList != null)
                {
                    if (teacherList.Count < limit)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        public string GetParamStr
        {
            get
            {
                // start and limit are always sent. Example: start 0, limit 20, grade 2, subject
                // -1, search "li" gives start=0&limit=20&grade=2&search=li.
                string str = string.Format("start={0}&limit={1}",
                    start, limit);
                // Only grades 1, 2 and 3 are sent; -1 or any other value is left out.
                if (grade == 1 || grade == 2 || grade == 3)
                {
                    str += string.Format("&grade={0}", grade);
                }
                if (subject != -1)
                {
                    str += string.Format("&subject={0}", subject);
                }
                if (!string.IsNullOrEmpty(search))
                {
                    str += string.Format("&search={0}", search);
                }
                if (isTYTeacher)
                {
                    // The value sent is the literal text true.
                    str += string.Format("&isTYTeacher={0}", "true");
                }
                return str;
            }
        }
    }

    /// <summary>
    /// 搜索请求结果---列表
    /// </summary>
    public class TeacherData
    {

        /// <summary>
        /// 老师ID(自动生成)
        /// </summary>
        public string id;

        /// <summary>
        /// 老师账号
        /// </summary>
        public string username;

        /// <summary>
        /// 老师真实姓名
        /// </summary>
        [JsonProperty(PropertyName = "familyName")]
        public string familyName;

        /// <summary>
        /// A null familyName is replaced by an empty string in the field itself, so a missing name
        /// shows as just 老师.
        /// </summary>
        public string TeacherShowName
        {
            get
            {
                if(familyName==null)
                {
                    familyName = "";
                }
                return familyName + "老师";
            }
        }


        /// <summary>
        /// 头像地址
        /// </summary>
        public string avatar;

        /// <summary>
        /// 是否绑定了年级科目(int)    枚举 0: 未绑定1: 不推荐  2: 已推荐 3: 未出镜(其中0老师未绑定年级科目,1:有年级科目未推荐视屏,2:已推荐视频,3:未出镜视频)
        /// </summary>
        public int onlineStatus;

        public TeacherOnlineStatus OnlineStatus
        {
            get
            {
                // Scans the enum members for one equal to onlineStatus. A value with no matching
                // member falls back to OFFLINE.
                foreach (TeacherOnlineStatus rstemp in Enum.GetValues(typeof(TeacherOnlineStatus)))
                {
                    if (onlineStatus == (int)rstemp)
                    {
                        return rstemp;
                    }
                }
                return TeacherOnlineStatus.OFFLINE;
            }
        }


        /// <summary>
        /// 从业年限
        /// </summary>
        public string teachingAge;

        /// <summary>
        /// 科目列表IDs (String)1: 数学  2: 英语 3: 语文
        /// </summary>
        public List<string> subjects;

        /// <summary>
        /// 科目列表
        /// </summary>
        public List<string> subjectTexts;

        public string SubjectStr
        {
            get
            {
                // Joins subjectTexts with commas, e.g. ["数学","英语"] gives 数学,英语. TrimEnd strips the
                // comma left after the last item, and a null or empty list returns "".
                StringBuilder sb = new StringBuilder();
                if(subjectTexts!=null&&subjectTexts.Count>0)
                {
                    foreach(var str in subjectTexts)
                    {
                        sb.Append(str).Append(",");
                    }
                    return sb.ToString().TrimEnd(',');
                }

                return "";
            }
        }

        /// <summary>
        /// 年级列表List(String)小学（1）， 初中（2）， 高中（3）
        /// </summary>
        public List<string> grades;

        /// <summary>
        /// 年级列表
        /// </summary>
        public List<string> periodTexts;

        public string PeriodStr
        {
            get
            {
                // Same joining as SubjectStr, applied to periodTexts.
                StringBuilder sb = new StringBuilder();
                if (periodTexts != null && periodTexts.Count > 0)
                {
                    foreach (var str in periodTexts)
                    {
                        sb.Append(str).Append(",");
                    }
                    return sb.ToString().TrimEnd(',');
                }

                return "";
            }
        }
        /// <summary>
        /// 老师头衔
        /// </summary>
        public string levelText;
        /// <summary>
        /// 老师地域
        /// </summary>
        public string locale;
        /// <summary>
        /// 老师评价
        /// </summary>
        public double judgementScore;

        /// <summary>
        /// 和这名老师是否绑定
        /// </summary>
        public BoundRelationship boundRelationship;

        public bool isTyTeacher=false;
    }

    /// <summary>
    /// 搜索请求结果---老师详情
    /// </summary>
    public class TeacherDataDetail
    {
        /// <summary>
        /// 老师账号username(String)
        /// </summary>
        public string username;
        /// <summary>
        /// 老师真实姓名FamilyName(String)
        /// </summary>
        public string familyName;
        /// <summary>
        /// 头像地址
        /// </summary>
        public string avatar;
        /// <summary>
        /// 上线状态onlineStatus(int)  枚举 0: 未绑定1: 不推荐  2: 已推荐  3: 未出镜(其中0老师未绑定年级科目,1:有年级科目未推荐视屏,2:已推荐视频,3:未出镜视频)
        /// </summary>
        public int onlineStatus;

        public TeacherOnlineStatus OnlineStatus
        {
            get
            {
                // Same lookup as TeacherData.OnlineStatus, falling back to OFFLINE when no member
                // matches.
                foreach (TeacherOnlineStatus rstemp in Enum.GetValues(typeof(TeacherOnlineStatus)))
                {
                    if (onlineStatus == (int)rstemp)
                    {
                        return rstemp;
                    }
                }
                return TeacherOnlineStatus.OFFLINE;
            }
        }

        /// <summary>
        /// 这个老师和学生的绑定状态
        /// </summary>
        public int boundRelationship;

        /// <summary>
        /// RelatetionShip
        /// </summary>
        public BoundRelationship RelatetionShip
        {
            get
            {
                // Maps the raw boundRelationship integer to the enum and returns NOT_BOUND when no
                // member matches.
                foreach (BoundRelationship rstemp in Enum.GetValues(typeof(BoundRelationship)))
                {
                    if (boundRelationship == (int)rstemp)
                    {
                        return rstemp;
                    }
                }
                return BoundRelationship.NOT_BOUND;
            }
        }

        /// <summary>
        /// teachingAge
        /// </summary>
        public string teachingAge;
        /// <summary>
        /// 科目IDs列表<String>1: 数学  2: 英语 3: 语文(List)
        /// </summary>
        public List<string> subjects;
        public List<string> subjectTexts;
        public List<string> grades;
        public List<string> periodTexts;
        public string levelText;
        public string locale;
        public double judgementScore;
        public int sessionCount;
        public int judgementCount;



    }


}
