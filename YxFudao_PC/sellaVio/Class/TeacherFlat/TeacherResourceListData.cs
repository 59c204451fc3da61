/*
 * Paged list request and result for teacher resources, filtered by type, favourite flag and search
 * text.
 */
using System.Collections.Generic;

namespace sellaVio.Class.TeacherFlat
{
    public class TeacherResourceListData
    {
        public List<TeacherResource> resoucelist;
        public int start;
        public int limit;
        public ResourceType type;
        public bool isFavorite;
        public string searchstr = "";
    }
}
