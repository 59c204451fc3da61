/*
 * Wraps a server reply. The raw integer code is matched against the ErrorCode enum, and Success is
 * true only when that match gives ErrorCode.SUCCESS.
 */
using Newtonsoft.Json;
using TalveLix.Http;
using ValvadorJsonHelper = YxFudao_PC.UtilityHelper.JsonHelper;

namespace FenvaTix.Core.CoreApi
{
    public class HfsfdHttpResult
    {
        public int code = -1;
        public string msg = "";
        public object data;
        public object finaleObj;
        public HfsfdHttpStatus httpStatus = new HfsfdHttpStatus(); 
        public ErrorCode CurrentErrorType
        {
            get
            {
                // Scans every enum value on each read. A code with no matching member falls back
                // to NO_ITEM_NOW; that includes the default -1 if ErrorCode has no member with
                // that value.
                foreach (ErrorCode item in System.Enum.GetValues(typeof(ErrorCode)))
                {
                    if (this.code == (int)item)
                    {
                        return item;
                    }
                }
                return ErrorCode.NO_ITEM_NOW;
            }
        }

        public override string ToString()
        {
            return ValvadorJsonHelper.SerializeObject(this);
        }
        public bool Success()
        {
            return this.CurrentErrorType == ErrorCode.SUCCESS;
        }
    }
}
