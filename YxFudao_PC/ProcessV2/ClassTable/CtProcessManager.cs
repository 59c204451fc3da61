// Stands in for the missing CtProcessManager of ProcessV2.ClassTable (written from its callers:
// the timetable tab's calendar, lesson list and lesson items read the month's lessons and the
// enter-class window, and a student asks for leave), after the pattern of OcProcessManager.
using System;
using System.Collections.Generic;
using TalveLix.Api;
using TalveLix.Http;
using YxFudao_PC.Model;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.ProcessV2.ClassTable
{
    public class CtProcessManager
    {
        private static CtProcessManager instance = null;
        private static readonly object lockObj = new object();

        public static CtProcessManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lockObj)
                    {
                        if (instance == null)
                        {
                            instance = new CtProcessManager();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// The calendar grid shows the days of the month plus the neighbouring weeks (42 cells, up
        /// to 6 days before and 14 days after), so the range asked for is the month widened by a
        /// week before and two weeks after (Unix ms, local time).
        /// </summary>
        private static void MonthRange(int year, int month, out long start, out long end)
        {
            DateTime first = new DateTime(year, month, 1);
            start = TimeHelper.convertDateTimeToMilliSecondTimeStamp(first.AddDays(-7));
            end = TimeHelper.convertDateTimeToMilliSecondTimeStamp(first.AddMonths(1).AddDays(14));
        }

        private static ProcessResult ToProcessResult(HttpResponseResult http)
        {
            ProcessResult pr = new ProcessResult();
            if (http != null && http.CurrentErrorType == ErrorCode.SUCCESS)
            {
                pr.Code = ResultCode.Sucess;
                pr.AttachData = http.finaleObj;
            }
            else
            {
                pr.Code = ResultCode.Fail;
                pr.MessageCode = http == null ? -100 : http.code;
                pr.Message = http == null || http.msg == null ? "" : http.msg;
            }
            return pr;
        }

        /// <summary>Teacher's lessons of the month (AttachData: List&lt;TimeTableMeta&gt;).</summary>
        public ProcessResult GetTeacherTimeCalendar(int year, int month)
        {
            long start, end;
            MonthRange(year, month, out start, out end);
            ProcessResult pr = ToProcessResult(TeacherFlatApi.GetTimetable(start, end));
            if (pr.Code == ResultCode.Sucess && pr.AttachData == null) pr.AttachData = new List<TimeTableMeta>();
            return pr;
        }

        /// <summary>Student's (or parent's) lessons of the month (AttachData: List&lt;TimeTableMeta&gt;).</summary>
        public ProcessResult GetStudentCalendar(int year, int month)
        {
            long start, end;
            MonthRange(year, month, out start, out end);
            ProcessResult pr = ToProcessResult(FudaoBeApi.GetTimetable(start, end));
            if (pr.Code == ResultCode.Sucess && pr.AttachData == null) pr.AttachData = new List<TimeTableMeta>();
            return pr;
        }

        private static ProcessResult ToEnterWindow(ProcessResult pr, EnterClassConfig config)
        {
            if (pr.Code == ResultCode.Sucess && config != null)
            {
                pr.AttachData = new int[] { config.before, config.after };
            }
            else
            {
                pr.Code = ResultCode.Fail;
            }
            return pr;
        }

        /// <summary>
        /// How long before and after its start a lesson may be entered (AttachData: int[] {before, after}).
        /// </summary>
        public ProcessResult GetTeacherTimeConfig()
        {
            ProcessResult pr = TeacherApi.Instance.GetClassTimeConfig();
            TeacherClassTimeConfig config = pr.AttachData as TeacherClassTimeConfig;
            return ToEnterWindow(pr, config == null ? null : config.ecrConfig);
        }

        public ProcessResult GetStudentTimeConfig()
        {
            ProcessResult pr = StudentApi.Instance.GetClassTimeConfig();
            SubcribeConfig config = pr.AttachData as SubcribeConfig;
            return ToEnterWindow(pr, config == null ? null : config.ecrConfig);
        }

        /// <summary>Student asks for leave from a booked lesson (DELETE /v1/formal-lessons).</summary>
        public ProcessResult CancelClass(TimeTableMeta info)
        {
            CancelSubscribeItem item = new CancelSubscribeItem();
            item.teacherId = info.teacherId;
            item.key = info.key;
            return ToProcessResult(FudaoBeApi.DeleteSubscribeClass(item));
        }
    }
}
