/*
 * Backs the order-class screens: most methods convert arguments, call StudentApi and hand back its
 * ProcessResult, whose AttachData the caller casts. InitSubcriseModule combines the follower,
 * teacher-binding and reservation queries and pushes exactly one view message through
 * UIMessageDisptcher. Booking takes two calls: VertifyData sorts the requested periods and
 * shortens single periods to 40 minutes where the teacher's available periods say so, and
 * SubmitData turns a period list into a SubscribeClass and posts it. Dispose only clears the
 * lazily built singleton.
 */
using System;
using System.Collections.Generic;
using TalveLix.Api;
using TalveLix.Component;
using TalveLix.Http;
using TalveLix.Models;
using TalveLix.Util;
using YxFudao_PC.Model;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.ProcessV2.OrderClass
{
    public class OcProcessManager : IDisposable
    {
        private static OcProcessManager instance;
        public static OcProcessManager Instance
        {
            // Built lazily without locking; after Dispose the next access creates a new instance.
            get
            {
                if (instance == null)
                {
                    instance = new OcProcessManager();
                }

                return instance;
            }
        }

        public void Dispose()
        {
            instance = null;
        }

        public ProcessResult GetTeacherList()
        {
            ProcessResult result = StudentApi.Instance.GetRelationshipInfo(1); //学生对应老师列表
            return result;
        }

        /// <summary>
        /// On success AttachData is replaced by the downloaded System.Drawing.Image, so callers get
        /// an image rather than the user info. The cast runs whatever the API result was. Any
        /// failure in the cast, the download or the decoding becomes Fail with the exception text,
        /// and an empty avatar gives Fail with "no image".
        /// </summary>
        public ProcessResult GetTeacherImage(string username)
        {
            ProcessResult result = StudentApi.Instance.GetUserNameInfo(username);
            try
            {
                UsernameInfoConversion user = (UsernameInfoConversion)result.AttachData;
                if (user.avatar != string.Empty)
                {
                    System.Net.WebClient mywebclient = new System.Net.WebClient();
                    // Downloads synchronously, so the calling thread waits for the whole image.
                    Byte[] mybytes = mywebclient.DownloadData(user.avatar);
                    System.IO.MemoryStream ms = new System.IO.MemoryStream(mybytes);
                    System.Drawing.Image img = System.Drawing.Image.FromStream(ms);
                    result.AttachData = img;
                }
                else
                {
                    result.Code = ResultCode.Fail;
                    result.Message = "no image";
                }
            }
            catch (Exception ex)
            {
                result.Code = ResultCode.Fail;
                result.Message = ex.Message;
            }
            return result;
        }

        public ProcessResult GetStudentTimeTable(DateTime weekstart, DateTime weekend)
        {
            // The week bounds are converted to millisecond timestamps before the call.
            long startmillSecond = TimeHelper.convertDateTimeToMilliSecondTimeStamp(weekstart);
            long endmillSecond = TimeHelper.convertDateTimeToMilliSecondTimeStamp(weekend);
            ProcessResult result = StudentApi.Instance.GetTimetable(startmillSecond, endmillSecond);
            return result;
        }

        public ProcessResult GetTeacherTimeTable(string teacherid, DateTime weekstart, DateTime weekend)
        {
            long startmillSecond = TimeHelper.convertDateTimeToMilliSecondTimeStamp(weekstart);
            long endmillSecond = TimeHelper.convertDateTimeToMilliSecondTimeStamp(weekend);
            ProcessResult result = StudentApi.Instance.GetTeacherTimeTable(teacherid, startmillSecond, endmillSecond);
            return result;
        }

        public ProcessResult GetTeacherFreePeroid(string teacherid)
        {
            ProcessResult result = StudentApi.Instance.GetTeacherFreeperiod(teacherid);
            return result;
        }


        public ProcessResult GetTimeConfig()
        {
            ProcessResult result = StudentApi.Instance.GetClassTimeConfig();
            return result;
        }

        /// <summary>
        /// Picks one view from two facts: whether the follower query returned an id, and whether
        /// the student has any bound teachers. No id and no teachers shows the trial-lesson booking
        /// view, or the reserved view when a reservation already exists. An id but no teachers
        /// shows the no-teacher view, and any teacher shows the subscription view. The three
        /// conditions exclude each other, so one message is pushed.
        /// </summary>
        public void InitSubcriseModule()
        {
            FollowerInfo followerInfo = new FollowerInfo();
            ProcessResult result = StudentApi.Instance.GetFollowerInfo();

            // A failed follower query keeps the new FollowerInfo created above, and a failed
            // relationship query keeps the empty list, which counts as no teachers.
            if (result.Code == ResultCode.Sucess)
            {
                followerInfo = (FollowerInfo)result.AttachData;
            }
            List<RelationshipInfo> list = new List<RelationshipInfo>();

            result = StudentApi.Instance.GetRelationshipInfo(1);

            if (result.Code == ResultCode.Sucess)
            {
                list = (List<RelationshipInfo>)result.AttachData;
            }


            if (string.IsNullOrEmpty(followerInfo.id) && list.Count == 0)
            {
                bool isExist = isSubscribed();

                if (!isExist)
                {
                    UIMessageDisptcher.Instance.PushMessage("ShowReserveTiYanLessonView", null, 0);
                }
                else
                {
                    UIMessageDisptcher.Instance.PushMessage("ShowReservedView", null, 0);
                }
            }

            if (!string.IsNullOrEmpty(followerInfo.id) && list.Count == 0)
            {
                UIMessageDisptcher.Instance.PushMessage("ShowNoTeacherBindView", null, 0);
            }

            if (list.Count != 0)
            {
                UIMessageDisptcher.Instance.PushMessage("ShowSubcriseView", null, 0);
            }
        }




        /// <summary>
        /// Returns false when the query fails, not only when the teacher lacks such periods.
        /// </summary>
        public bool IsExist45periods(string teacherid)
        {
            ProcessResult result = StudentApi.Instance.GetTeaAvailablePeriods(teacherid);
            if (result.Code == ResultCode.Sucess)
            {
                return ((TeaAvailablePeriodList)result.AttachData).IsExist45periods;
            }

            return false;
        }

        /// <summary>
        /// 提交预约时先校验数据
        /// </summary>
        /// <param name="teacherid"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public List<TimePeriod> VertifyData(string teacherid, object data)
        {
            // data must be a List<TimePeriod>. It is sorted in place with TimePeriod's default
            // ordering, and the same list, possibly with changed end times, is returned. If the
            // query fails or the teacher has no available periods, the list comes back sorted but
            // otherwise untouched.
            List<TimePeriod> dateTimelist = (List<TimePeriod>)data;

            dateTimelist.Sort();

            ProcessResult result = StudentApi.Instance.GetTeaAvailablePeriods(teacherid);
            if (result.Code == ResultCode.Sucess)
            {
                TeaAvailablePeriodList teaAvailablePeriods = (TeaAvailablePeriodList)result.AttachData;
                if (dateTimelist != null && teaAvailablePeriods != null)
                {
                    if (teaAvailablePeriods.teaAvailablePeriods != null && teaAvailablePeriods.teaAvailablePeriods.Count != 0)
                    {
                        vertifySubmitData(ref dateTimelist, teaAvailablePeriods);
                    }
                }
            }

            return dateTimelist;
        }

        /// <summary>
        /// 将数据转销提交
        /// </summary>
        /// <param name="teacherid"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public ProcessResult SubmitData(string teacherid, object data)
        {
            // Posts the list as given; it does not run VertifyData itself.
            List<TimePeriod> dateTimelist = (List<TimePeriod>)data;
            SubscribeClass subscribeClass = getSubscribeClass(teacherid, dateTimelist);
            ProcessResult result = StudentApi.Instance.PostNormalSubscribeclass(subscribeClass);
            return result;
        }

        /// <summary>
        /// Any failure of the appointment query counts as not reserved.
        /// </summary>
        private bool isSubscribed()
        {
            ProcessResult result = StudentApi.Instance.GetStuAppointmentInfo();
            if (result.Code == ResultCode.Sucess)
            {
                StuAppointmentFlag appointmentFlag = (StuAppointmentFlag)result.AttachData;
                return appointmentFlag.isReserved;
            }

            return false;
        }

        /// <summary>
        /// Expands the teacher's available periods, in server order, into one slot per period until
        /// there are as many slots as periods requested, then walks the requests alongside them. A
        /// request of several periods just skips that many slots; a single-period request whose
        /// slot has class_length 40 gets EndTime = BeginTime + 40 minutes. Example: requests of 1,
        /// 2 and 1 periods against {40 x2, 45 x5} give slots 40, 40, 45, 45. The first request ends
        /// 40 minutes after it begins, the second skips slots 1 and 2, and the third meets a 45
        /// slot and keeps its end time.
        /// </summary>
        private void vertifySubmitData(ref List<TimePeriod> originDateTimeList, TeaAvailablePeriodList teaAvailablePeriods)
        {
            int uploadNums = 0;

            originDateTimeList.ForEach(dt =>
                {
                    uploadNums += dt.PeriodNums;
                });

            List<TeaAvailablePeriod> resultList = new List<TeaAvailablePeriod>();

            List<TeaAvailablePeriod> periodList = teaAvailablePeriods.teaAvailablePeriods;
            if (periodList != null && periodList.Count > 0)
            {
                for (int i = 0; i < periodList.Count; i++)
                {
                    for (int j = 0; j < periodList[i].count; j++)
                    {
                        TeaAvailablePeriod itemPeriod = new TeaAvailablePeriod();
                        itemPeriod.class_length = periodList[i].class_length;
                        itemPeriod.type = periodList[i].type;
                        itemPeriod.count = 1;
                        resultList.Add(itemPeriod);

                        // Both loops stop once enough slots exist; with no periods requested, one
                        // slot is still added before the check.
                        if (resultList.Count >= uploadNums)
                        {
                            break;
                        }
                    }

                    if (resultList.Count >= uploadNums)
                    {
                        break;
                    }
                }

                // No slots, for example when every count is 0, leaves the requests unchanged.
                if (resultList.Count == 0)
                {
                    return;
                }

                int nums = 0;
                for (int i = 0; i < originDateTimeList.Count; i++)
                {
                    if (originDateTimeList[i].PeriodNums!=1)
                    {
                        nums += originDateTimeList[i].PeriodNums;

                        // Stops once the running slot index passes the last slot; later requests
                        // keep their end times.
                        if (nums > resultList.Count - 1)
                        {
                            break;
                        }

                        continue;
                    }

                    if (nums < resultList.Count)
                    {
                        TeaAvailablePeriod tmpItem = resultList[nums];
                        if (tmpItem.class_length == 40)
                        {
                            originDateTimeList[i].EndTime = originDateTimeList[i].BeginTime.AddMinutes(40);
                        }

                        nums += 1;
                        if (nums > resultList.Count - 1)
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each request becomes one class with its period count and beginTime; EndTime is not read
        /// here.
        /// </summary>
        private SubscribeClass getSubscribeClass(string teacherId, List<TimePeriod> uploadlist)
        {
            SubscribeClass subscribeClass = new SubscribeClass();
            subscribeClass.teacherId = teacherId;

            List<SubscribeClassTime> classList = new List<SubscribeClassTime>();
            for (int i = 0; i < uploadlist.Count; i++)
            {
                SubscribeClassTime classTime = new SubscribeClassTime();
                classTime.period = uploadlist[i].PeriodNums;
                classTime.begin = uploadlist[i].beginTime;
                classList.Add(classTime);
            }
            subscribeClass.classes = classList;

            return subscribeClass;
        }

    }
}
