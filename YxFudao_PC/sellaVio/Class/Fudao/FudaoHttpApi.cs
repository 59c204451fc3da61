/*
 * Builds the extended-info URL on the teacher base address for teachers and on the other base
 * address for every other user type, then fetches it synchronously or through a callback.
 */
using sellaVio.Class.TeacherFlat;
using System;

namespace sellaVio.Class.Fudao
{
    public class FudaoHttpApi
    {
        #region 播放相关，服务器返回导学类型与状态

        /// <summary>
        /// 说明：播放新版，获取教室信息，含播放类型等
        /// </summary>
        /// <param name="sessionid"></param>
        /// <returns></returns>
        public static BaseResult GetCourseExtenInfo(string sessionid, UserType curtype, AsyncCallback callback = null)
        {
            BaseResult br = new BaseResult();
            string url = "";
            string body = string.Format("sessionId={0}", sessionid);
            if (curtype == UserType.teacher)
            {
                url = string.Format("{0}/v1/playbacks/get-extend-info/{1}", TeacherFlatApi.GetTeacherFlatUrl(), sessionid);
            }
            else if(curtype != UserType.teacher)
            {
                url = string.Format("{0}/v1/playbacks/get-extend-info/{1}", FudaoBeApi.GetFudaoBeUrl(), sessionid);
            }

            // With a callback the request runs asynchronously, and the returned BaseResult is only
            // the freshly constructed one; the actual reply reaches the callback.
            if (callback != null)
            {
                BaseHttp.AsyncGet(callback, url, body);
            }
            else
            {
                br = BaseHttp.SyncGetBR(url, body);
            }
            return br;
        }

        #endregion
    }
}
