/*
 * Plain record for one resource list entry: its mode and API resource type, the underlying
 * resource object, shortcut URL and title, the subject as enum and as text, plus grade and
 * creation time as display strings.
 */
using sellaVio.Class.TeacherFlat;
using YxFudao_PC.UtilityHelper;

namespace sellaVio.Class.Res
{
    public class ResItemData
    {
        public ResouceMode resMode;
        /// <summary>
        /// 文档和图片类型，其他可以忽略
        /// </summary>
        public YxFudao_PC.SynerelApi.ResourceType resType;
        public object realResObj;
        public string shortcutUrl;
        public string title;
        public YxFudao_PC.SynerelApi.Subject eSubject;
        public string subjectStr;
        public string gradeStr;
        public string createTimeStr;
    }
}
