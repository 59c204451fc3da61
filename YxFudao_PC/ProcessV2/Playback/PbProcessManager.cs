/*
 * Wraps the playback-list and playback-count requests to FudaoBeApi in a ProcessResult, turning
 * non-success responses and exceptions into Fail; Dispose only clears the lazily built singleton.
 */
using System;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.Model;
using TalveLix.Http;

namespace YxFudao_PC.ProcessV2.Playback
{
    public class PbProcessManager : IDisposable
    {
        private static PbProcessManager instance;
        public static PbProcessManager Instance
        {
            // Built lazily without locking; after Dispose the next access creates a new instance.
            get
            {
                if (instance == null)
                {
                    instance = new PbProcessManager();
                }
                return instance;
            }
        }

        public void Dispose()
        {
            instance = null;
        }

        /// <summary>
        /// A response counts as success only with error type SUCCESS and a non-null finaleObj.
        /// Otherwise Fail carries the response code in MessageCode, and an exception puts its text
        /// in Message.
        /// </summary>
        public ProcessResult GetPlaybacklist(CourseType lessonType, Subject subject, int start, int count) 
        {
            ProcessResult result = new ProcessResult();
            try
            {
                // AllLesson sends the list "1,2,3,4"; any other type sends its own numeric value
                // as text.
                string lessonstr = lessonType == CourseType.AllLesson ? "1,2,3,4" : ((int)lessonType).ToString();
                // Software-check lessons always query subject RUANCHE, whatever subject was
                // passed.
                if (lessonType == CourseType.SOFTWARE_CHECK_LESSON)
                {
                    subject = Subject.RUANCHE;
                }
                PlayBackDataRequestParam requestParam = new PlayBackDataRequestParam(start, count, lessonstr, (int)subject);
                HttpResponseResult response = FudaoBeApi.GetPlayBackList(requestParam);
                if (response.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS && response.finaleObj != null)
                {
                    result.AttachData = response.finaleObj;
                }
                else
                {
                    result.Code = ResultCode.Fail;
                    result.MessageCode = response.code;
                }
            }
            catch (Exception ex)
            {
                result.Code = ResultCode.Fail;
                result.Message = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Same success rule and failure handling as GetPlaybacklist.
        /// </summary>
        public ProcessResult GetPlaybackCount()
        {
            ProcessResult result = new ProcessResult();
            try
            {
                HttpResponseResult response = FudaoBeApi.GetPlayBackCount();
                if (response.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS && response.finaleObj != null)
                {
                    result.AttachData = response.finaleObj;
                }
                else
                {
                    result.Code = ResultCode.Fail;
                    result.MessageCode = response.code;
                }
            }
            catch (Exception ex)
            {
                result.Code = ResultCode.Fail;
                result.Message = ex.Message;
            }
            return result;
        }
    }
}
