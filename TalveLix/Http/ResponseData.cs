// Stands in for the backend reply envelope that StudentApi, TeacherApi, NotifyCenterApi and
// PublishApi read (written from those callers; no copy of it exists in the repository).

namespace TalveLix.Http
{
    /// <summary>
    /// 服务端统一返回结构 {"code":0,"msg":"","data":{...}}.
    /// code 0 is the only success value; data keeps the raw JSON payload, which the API classes
    /// turn back into text with ToString and parse into their own model.
    /// </summary>
    public class ResponseData
    {
        public int code;

        public string msg;

        public object data;
    }
}
