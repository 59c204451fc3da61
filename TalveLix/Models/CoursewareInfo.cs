// Stands in for the missing TalveLix.Models.CoursewareInfo/CoursewareInfos (written from their
// callers: TeacherApi.PostUsedCourseware and 004 TeacherScoreIndexHelper.PostUsedCourseware).
using System.Collections.Generic;

namespace TalveLix.Models
{
    /// <summary>
    /// 上课使用的课件信息. type 1 is a server resource (with url), type 2 a personal courseware.
    /// </summary>
    public class CoursewareInfo
    {
        public string id;
        public int type;
        public string name;
        public string url;
    }

    /// <summary>
    /// Request body of /v1/playbacks/{quavirixId}/coursewares.
    /// </summary>
    public class CoursewareInfos
    {
        public List<CoursewareInfo> coursewaresInfo;
    }
}
