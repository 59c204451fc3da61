/*
 * Teacher list and teacher detail records, with display helpers. The helpers build a name with the
 * 老师 suffix and comma-joined subject and phase texts. They also map raw integer codes onto the
 * TeacherOnlineStatus and BoundRelationship enums, falling back to OFFLINE and NOT_BOUND when a
 * code matches no member.
 */
using sellaVio.UI.PageStudentFlat;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace sellaVio
{

    /// <summary>
    ///  老师基本数据，用于生成列表meta
    /// </summary>
    public class TeacherData
    {
        public string id;
        public string username;//老师ID
        public string familyName; //老师姓氏，用于显示
        public string avatar; //老师头像
        public int onlineStatus;//老师在线状态
        public string teachingAge; // 教龄
        public List<string> subjects;//教学科目ID列表
        public List<string> subjectTexts;//教学科目名称
        public List<string> grades;//教学年级
        public List<string> periodTexts; //学段文本
        public string levelText; //教师级别（特级教师）
        public string locale; //地区
        public double judgementScore; //评分
        public bool isTyTeacher;//是否是优选老师
        /// <summary>
        /// Reading this property writes an empty string into familyName when it is null, so a
        /// missing family name shows as just 老师.
        /// </summary>
        public string TeacherShowName
        {
            get
            {
                if (familyName == null)
                {
                    familyName = "";
                }
                return familyName + "老师";
            }
        }
        /// <summary>
        /// Joins subjectTexts with commas, so [数学, 物理] gives 数学,物理. TrimEnd drops every trailing
        /// comma, so empty entries at the end disappear: [数学, ""] gives 数学.
        /// </summary>
        public string SubjectStr
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                if (subjectTexts != null && subjectTexts.Count > 0)
                {
                    foreach (string sub in subjectTexts)
                    {
                        sb.Append(sub).Append(",");
                    }
                    return sb.ToString().TrimEnd(',');
                }
                return "";
            }
        }

        /// <summary>
        /// Same joining as SubjectStr, over periodTexts. A null or empty list gives an empty
        /// string.
        /// </summary>
        public string PeriodStr
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                if (periodTexts != null && periodTexts.Count > 0)
                {
                    foreach (string sub in periodTexts)
                    {
                        sb.Append(sub).Append(",");
                    }
                    return sb.ToString().TrimEnd(',');
                }
                return "";
            }
        }



        /// <summary>
        /// Scans the enum members for one whose value equals onlineStatus. A code with no matching
        /// member gives OFFLINE.
        /// </summary>
        public TeacherOnlineStatus OnlineStatus
        {
            get
            {
                foreach (TeacherOnlineStatus bd in Enum.GetValues(typeof(TeacherOnlineStatus)))
                {
                    if (onlineStatus == (int)bd)
                    {
                        return bd;
                    }
                }
                return TeacherOnlineStatus.OFFLINE;
            }
        }
    }


    /// <summary>
    /// Detail view of one teacher. It adds the bound relationship and the lesson and rating counts,
    /// but it has no id field and no display-name helper.
    /// </summary>
    public class TeacherDataDetail
    {
       public string username;//老师ID
       //老师姓氏
       public string familyName;
       public string avatar;//头像
       public int onlineStatus;//在线状态
       public int boundRelationship;//学生绑定状态
       public string teachingAge;//教龄
       public List<string> subjects;//科目列表
       public List<string> subjectTexts;//科目名字列表
       public List<string> grades;//已教年级
       public List<string> periodTexts; //学段文本
       public string levelText; //老师级别
       public string locale; //地区
       public double judgementScore; //评分
       public int sessionCount;//已教次数
       public int judgementCount;//学生评分数量

       //学生与老师绑定状态
       public BoundRelationship RelatetionShip
       {
           get
           {
               // Same scan as OnlineStatus, over BoundRelationship. No match gives NOT_BOUND.
               foreach (BoundRelationship bd in Enum.GetValues(typeof(BoundRelationship)))
               {
                   if (boundRelationship == (int)bd)
                   {
                       return bd;
                   }
               }
               return BoundRelationship.NOT_BOUND;
           }
        }
       //在线状态
       public TeacherOnlineStatus OnlineStatus
       {
           get
           {
               foreach (TeacherOnlineStatus bd in Enum.GetValues(typeof(TeacherOnlineStatus)))
               {
                   if (onlineStatus == (int)bd)
                   {
                       return bd;
                   }
               }
               return TeacherOnlineStatus.OFFLINE;
           }
       }

      
    }
}
