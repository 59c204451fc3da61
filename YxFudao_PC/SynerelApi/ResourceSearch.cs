/*
 * Turns a JSON search response into a total count and a list of ResItemData, each wrapping either
 * a TeacherResource or a Courseware depending on the item's searchType. Parse reads the JSON with
 * JObject and fills the list in response order. ResourceSearchKejian mirrors the field names of a
 * searchType 2 item.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.SynerelApi
{
    public class ResourceSearch
    {
        public int total;
        public List<ResItemData> resources = new List<ResItemData>();

        /// <summary>
        /// Requires "total" and "resources" in the root object and a numeric "searchType" on every
        /// item.
        /// </summary>
        public static ResourceSearch Parse(string content) {

            ResourceSearch resourceSearch = new ResourceSearch();

            JObject jsonObject = JObject.Parse(content);
            resourceSearch.total = jsonObject["total"].Value<int>();

            JArray resArray = (JArray)jsonObject["resources"];
            for (int i = 0; i < resArray.Count; i++) {

                ResItemData CWInfo = new ResItemData();

                // Items whose searchType is neither 1 nor 2 are still added, as an empty
                // ResItemData with no id or title.
                int searchType = resArray[i]["searchType"].Value<int>();

                if (searchType == 1) {
                    // 课件资源实体类
                    TeacherResource resource
                                    = JsonHelper.DeserializeJsonToObject<TeacherResource>(resArray[i].ToString());

                    CWInfo.realResObj = resource;
                    CWInfo.id = resource.id;
                    CWInfo.title = resource.title;
                    CWInfo.resType = resource.ResType;
                    CWInfo.createTimeStr = resource.LastModifyTime.ToString("yyyy-MM-dd HH:mm");
                }else if (searchType == 2) {
                    // Type 2 items are read field by field. The JSON names title, createTime,
                    // fdGrade and kns land in name, time, studyPhase and PointCount.
                    Courseware courseware = new Courseware();
                    courseware.id = resArray[i]["id"].Value<string>();
                    courseware.subject = resArray[i]["subject"].Value<int>();
                    courseware.name = resArray[i]["title"].Value<string>();
                    courseware.time = resArray[i]["createTime"].Value<long>();
                    courseware.studyPhase = resArray[i]["fdGrade"].Value<int>();
                    courseware.isFavorite = resArray[i]["isFavorite"].Value<bool>();
                    courseware.PointCount = resArray[i]["kns"].Value<int>();


                    CWInfo.id = courseware.id;
                    CWInfo.resType = ResourceType.ONLINEJIANGYI;
                    CWInfo.title = courseware.name;
                    CWInfo.realResObj = courseware;
                    // Only this branch sets eSubject and subjectStr, so type 1 items keep their
                    // defaults for both.
                    CWInfo.eSubject = courseware.eSubject;
                    CWInfo.subjectStr = courseware.SubjectDescription;
                    CWInfo.createTimeStr = courseware.LastModifyTime.ToString("yyyy-MM-dd HH:mm");
                }

                resourceSearch.resources.Add(CWInfo);
            }

            return resourceSearch;
        }
    }

   
    /// <summary>
    /// 搜索知识点 课
    /// </summary>
    public class ResourceSearchKejian
    {
        public string id;
        public int subject; //学科1数2物3化
        public string title;
        public long createTime;
        public int fdGrade;
        public bool isFavorite;
        public int kns;   //点数量 
    }
}
