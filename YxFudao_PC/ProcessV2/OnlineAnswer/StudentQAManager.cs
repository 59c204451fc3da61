/*
 * Supplies pages of teachers for the student Q&A screen from a lazily created singleton. Each
 * public query builds a TeacherDataRequestParam (grade, sports-teacher flag or keyword, plus the
 * caller's start value and a fixed page size of 20), getTeacherList sends it through FudaoBeApi,
 * and convert turns the returned TeacherData list into ItemInfo rows for the page. Queries never
 * throw: exceptions become a Fail code with the exception message. Dispose only clears the static
 * reference, so the next Instance access builds a new manager.
 */
using YxFudao_PC.Model;
using System;
using System.Collections.Generic;
using TalveLix.Api;
using YxFudao_PC.ComponentV2.StudentOnlineOrder;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.GaldaNo;
using TalveLix.Common;
using TalveLix.Http;

namespace YxFudao_PC.ProcessV2.OnlineAnswer
{
    /// <summary>
    /// 在线问答管理
    /// </summary>
    internal class StudentQAManager : IDisposable
    {
        /// <summary>
        /// 请求教师数限制数量
        /// </summary>
        private const int requestLimitNumber = 20;
        /// <summary>
        /// 在线问答管理对象
        /// </summary>
        private static StudentQAManager instance = null;

        /// <summary>
        /// 课堂问答
        /// </summary>
        public static StudentQAManager Instance
        {
            get
            {
                // Double-checked locking: the lock is taken only while no instance exists, and the
                // second check stops two racing threads from creating two managers.
                if (instance == null)
                {
                    lock (lockObj)
                    {
                        if (instance == null)
                        {
                            instance = new StudentQAManager();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 在线问答构造（设置为私有构造函数）
        /// </summary>
        private StudentQAManager()
        {
        }

        /// <summary>
        /// 释放
        /// </summary>
        public void Dispose()
        {
            // Nothing else is released; callers still holding the old object can keep using it.
            instance = null;
        }


        /// <summary>
        /// 获得小学教师列表
        /// </summary>
        /// <param name="start"></param>
        public ProcessResult GetPrimarySchoolTeacher(int start)
        {
            // This object survives only if building the request or calling getTeacherList throws;
            // otherwise it is replaced by getTeacherList's result.
            ProcessResult result = new ProcessResult();
            try
            {
                TeacherDataRequestParam param = new TeacherDataRequestParam();
                param.grade = (int)Grade.XIAO_XUE;
                param.start = start;
                param.limit = requestLimitNumber;
                result = getTeacherList(param);
                // AttachData always ends as a list after a completed call, empty when the request
                // failed or no teachers came back, so callers do not receive null here.
                result.AttachData = convert(result.AttachData as
                    List<TeacherData>);
            }
            catch (Exception ex)
            {
                result.Code = ResultCode.Fail;
                result.Message = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 获得中学教师列表
        /// </summary>
        /// <param name="start"></param>
        public ProcessResult GetJuniorHighSchoolTeacher(int start)
        {
            ProcessResult result = new ProcessResult();
            try
            {
                TeacherDataRequestParam param = new TeacherDataRequestParam();
                param.grade = (int)Grade.CHU_ZHONG;
                param.start = start;
                param.limit = requestLimitNumber;
                result = getTeacherList(param);
                result.AttachData = convert(result.AttachData as List<TeacherData>);
            }
            catch (Exception ex)
            {
                result.Code = ResultCode.Fail;
                result.Message = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 高中教师列表
        /// </summary>
        /// <param name="start"></param>
        public ProcessResult GetHighSchoolTeacher(int start)
        {
            ProcessResult result = new ProcessResult();
            try
            {
                TeacherDataRequestParam param = new TeacherDataRequestParam();
                param.grade = (int)Grade.GAO_ZHONG;
                param.start = start;
                param.limit = requestLimitNumber;
                result = getTeacherList(param);
                result.AttachData = convert(result.AttachData as List<TeacherData>);
            }
            catch (Exception ex)
            {
                result.Code = ResultCode.Fail;
                result.Message = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 体育老师列表
        /// </summary>
        /// <param name="start"></param>
        public ProcessResult GetTYTeacher(int start)
        {
            ProcessResult result = new ProcessResult();
            try
            {
                TeacherDataRequestParam param = new TeacherDataRequestParam();
                // No grade is set here; the sports-teacher flag alone selects the teachers.
                param.isTYTeacher = true;
                param.start = start;
                param.limit = requestLimitNumber;
                result = getTeacherList(param);
                result.AttachData = convert(result.AttachData as List<TeacherData>);
            }
            catch (Exception ex)
            {
                result.Code = ResultCode.Fail;
                result.Message = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 根据老师名称获得老师列表
        /// </summary>
        /// <param name="keyword"></param>
        /// <param name="start"></param>
        public ProcessResult GetTeacherListByKeyword(string keyword, int start)
        {
            ProcessResult result = new ProcessResult();
            try
            {
                // A null keyword becomes an empty string and surrounding spaces are trimmed before
                // it reaches the constructor with the start value and page size.
                keyword = string.IsNullOrEmpty(keyword) ? "" : keyword.Trim();
                TeacherDataRequestParam param = new TeacherDataRequestParam(start, requestLimitNumber, keyword);
                result = getTeacherList(param);
                result.AttachData = convert(result.AttachData as List<TeacherData>);
            }
            catch (Exception ex)
            {
                result.Code = ResultCode.Fail;
                result.Message = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// 与教师通话
        /// </summary>
        /// <param name="teaInfo"></param>
        public void DoQACall(TeacherData teaInfo)
        {
        }

        /// <summary>
        /// 给教师发送消息
        /// </summary>
        /// <param name="teaInfo"></param>
        public void DoSendMessage(TeacherData teaInfo)
        {
        }

        /// <summary>
        /// 获得教师列表
        /// </summary>
        /// <param name="param"></param>
        private ProcessResult getTeacherList(TeacherDataRequestParam param)
        {
            ProcessResult result = new ProcessResult();
            // Success needs both the SUCCESS error type and a result object; a successful type
            // with no object still goes to the failure branch with the API's code.
            HttpResponseResult apiHttpResult = FudaoBeApi.GetTeacherDataList(param);
            if (apiHttpResult.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS && apiHttpResult.finaleObj != null)
            {
                TeacherDataRequestParam data = apiHttpResult.finaleObj as TeacherDataRequestParam;
                // A missing or empty teacher list leaves AttachData null without marking failure;
                // convert later turns that into an empty list.
                if (data != null && data.teacherList != null && data.teacherList.Count > 0)
                {
                    result.AttachData = data.teacherList;
                }
            }
            else
            {
                result.Code = ResultCode.Fail;
                result.MessageCode = apiHttpResult.code;
            }
            return result;
        }

        /// <summary>
        /// 将要返回的教师类型集合转换成页面需要的教师类型集合
        /// </summary>
        /// <param name="teaInfos"></param>
        private List<ItemInfo> convert(List<TeacherData> teaInfos)
        {
            // A null input gives an empty list, and the output keeps the input's order.
            List<ItemInfo> itemInfos = new List<ItemInfo>();
            if (teaInfos != null) teaInfos.ForEach((teaInfo) =>
            {
                ItemInfo itemInfo = new ItemInfo();
                // TeacherShowName is trimmed for display.
                itemInfo.Teacher = teaInfo.TeacherShowName.Trim();
                itemInfo.TeacherAccout = teaInfo.username;
                itemInfo.AvatarUrl = teaInfo.avatar;
                itemInfo.Subject = teaInfo.SubjectStr;
                itemInfo.Grade = teaInfo.PeriodStr;
                // Only onlineStatus 2 marks a teacher as online; every other value shows as
                // offline.
                itemInfo.isOnline = teaInfo.onlineStatus == 2 ? true : false;
                itemInfos.Add(itemInfo);
            });
            return itemInfos;
        }

        /// <summary>
        /// Static readonly so the lock object exists before Instance first takes it.
        /// </summary>
        private static readonly object lockObj = new object();
    }
}
