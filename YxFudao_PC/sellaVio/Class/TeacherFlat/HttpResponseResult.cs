/*
 * Holds one server reply (code, message and payload) and maps its integer code onto ErrorCode on
 * each read. When no member has that value, including the default -1, the result falls back to
 * NO_ITEM_NOW.
 */
using System;

namespace sellaVio.Class.TeacherFlat
{
    public class HttpResponseResult
    {
        public int code = -1;
        public string msg = "";
        public object data = null;
        public object finaleObj = null;
        public  ErrorCode CurrentErrorType
        {
            get
            {
               foreach(ErrorCode item in Enum.GetValues(typeof(ErrorCode)))
                {
                    if(code!=(int)item)
                    {
                        continue;
                    }
                    return item;
                }
               return ErrorCode.NO_ITEM_NOW;
            }
        }
        public override string ToString()
        {
            return JsonHelper.SerializeObject(this);
        }
    }
}
