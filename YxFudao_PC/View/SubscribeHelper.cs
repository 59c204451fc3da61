/*
 * Supports lesson booking. It loads the booking config, the bound teachers, the follow-up contact
 * and each teacher's availability from FudaoBeApi into objects the caller passes by ref. It then
 * checks a chosen slot against the student's and teacher's timetables, slots already picked and
 * the teacher's free time. Picked slots become a sorted upload list, single-lesson slots are
 * trimmed to 40 minutes where the teacher's lesson lengths say so, and the result is packed into a
 * SubscribeClass. Slots exist as dateTimePeriod (DateTime) and timePeriod (TimeHelper timestamps),
 * and all overlap checks use the timestamp form.
 */
using System;
using System.Collections.Generic;
using TalveLix.Log;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.View
{
    /// <summary>
    /// A lesson slot held as DateTime values; the number of lessons it holds is worked out from its
    /// length rather than stored.
    /// </summary>
    public class dateTimePeriod
    {
        public DateTime beginTime;
        public DateTime endTime;
        /// <summary>
        /// 上课时长
        /// </summary>
        public int PeriodNums
        {
            get
            {
                TimeSpan span = endTime - beginTime;
                // Only the Hours and Minutes parts of the span are used, so whole days and seconds
                // are dropped. Examples: 45 minutes gives 1 lesson, 90 gives 2, 140 gives 3, and
                // under 40 minutes gives 0.
                int duration = span.Hours * 60 + span.Minutes;
                return SubscribeHelper.getClassNumsByDuration(duration);
            }
        }
    }
    /// <summary>
    /// The same slot as long timestamps from TimeHelper; isTimeAcross and isContained compare these
    /// values directly.
    /// </summary>
    public class timePeriod
    {
        public long beginTime;
        public long endTime;
    }
    public class SubscribeHelper
    {
        /// <summary>
        /// 持久化判断是否已经预约过
        /// </summary>
        /// <returns></returns>
        public static bool checkIsSubscribed()
        {
            // True only when the call succeeds and the returned flag has isReserved set; a failed
            // call or a missing flag counts as not reserved.
            HttpResponseResult result = FudaoBeApi.GetStuAppointmentInfo();
            if (result.CurrentErrorType == ErrorCode.SUCCESS && result.finaleObj != null)
            {
                StuAppointmentFlag flag = (StuAppointmentFlag)result.finaleObj;
                if (flag == null)
                    return false;
                if (flag.isReserved)
                    return true;
                else
                    return false;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 获取配置
        /// </summary>
        public static void SetSubcribeConfig(ref SubcribeConfig subcribeConfig)
        {
            // On success the caller's reference is replaced by the server object. On failure,
            // defaults are written into the existing object, so the caller must pass a non-null
            // instance. The defaults are 1440 for booking, 120 for cancelling, and 30 before and
            // 30 after for entering class.
            HttpResponseResult result = FudaoBeApi.GetAppointmentLessonConfig();
            if (result.CurrentErrorType == ErrorCode.SUCCESS && result.finaleObj != null)
            {
                subcribeConfig = (SubcribeConfig)result.finaleObj;
            }
            else
            {
                subcribeConfig.alConfig = new AboutSubcribeConfig();
                subcribeConfig.clConfig = new CancelSubcribeClassConfig();
                subcribeConfig.ecrConfig = new EnterClassConfig();
                subcribeConfig.alConfig.after = 24*60;
                subcribeConfig.clConfig.after = 2 * 60;
                subcribeConfig.ecrConfig.after = 30;
                subcribeConfig.ecrConfig.before = 30;
            }
        }
        /// <summary>
        /// 设置老师信息字典
        /// </summary>
        /// <param name="teaDic"></param>
        public static void SetTeaInfoDic(ref Dictionary<string, string> teaDic , ref List<RelationshipInfo> relationInfo)
        {
            // On success relationInfo is replaced by the server list. Each teacher id maps to the
            // subject description, the family name and "老师". Dictionary.Add throws if an id is
            // already in teaDic, for example when this runs twice on the same dictionary. On
            // failure both arguments are left as they were and an error is logged.
            Relationship relationship = new Relationship();
            HttpResponseResult result = FudaoBeApi.GetRelationshipInfo(relationship);
            if (result.CurrentErrorType == ErrorCode.SUCCESS && result.finaleObj != null)
            {
                relationInfo = (List<RelationshipInfo>)result.finaleObj;
                if (relationInfo.Count == 0)
                    return;
                for (int i = 0; i < relationInfo.Count; i++)
                {
                    string description = EnumHelper.GetDescription((Subject)relationInfo[i].subject,true)+relationInfo[i].familyName + "老师";
                    teaDic.Add(relationInfo[i].id, description);
                }
            }
            else
            {
                LogManager.WriteError("获取学生的绑定老师信息失败");
            }
        }

        /// <summary>
        /// 获取学生跟进信息
        /// </summary>
        /// <param name="followInfo"></param>
        public static void SetFollowInfo(ref FollowerInfo followInfo)
        {
            HttpResponseResult result = FudaoBeApi.GetFollowerInfo();
            if (result.CurrentErrorType == ErrorCode.SUCCESS)
            {
                // Only the error type is checked, not finaleObj; result.data is deserialized here.
                // The four fields are copied into the caller's existing object, so followInfo must
                // be non-null.
                result.finaleObj = JsonHelper.DeserializeJsonObj<FollowerInfo>(result.data.ToString());
                followInfo.id = ((FollowerInfo)result.finaleObj).id;
                followInfo.name = ((FollowerInfo)result.finaleObj).name;
                followInfo.phone = ((FollowerInfo)result.finaleObj).phone;
                followInfo.type = ((FollowerInfo)result.finaleObj).type;
            }
            else
            {
                LogManager.WriteError("学生获取跟进人信息失败...");
            }
        }

        /// <summary>
        /// 获取老师的可约时间列表
        /// </summary>
        /// <param name="teaId"></param>
        public static void SetTeaAvailablePeriods(string teaId, ref Dictionary<string, TeaAvailablePeriodList> teaAvailablePeriodsList)
        {
            HttpResponseResult response = FudaoBeApi.GetTeaAvailablePeriods(teaId);
            //没有返回数据或报错 teaAvailablePeriods保持不变
            if (response != null && response.CurrentErrorType == ErrorCode.SUCCESS)
            {
                //如果Dic中已经包含这个老师的数据，则remove
                if (teaAvailablePeriodsList.ContainsKey(teaId))
                {
                    // Removing before adding lets repeated calls refresh a teacher's entry without
                    // Add throwing on a duplicate key.
                    teaAvailablePeriodsList.Remove(teaId);
                }
                TeaAvailablePeriodList teaAvailablePeriods = new TeaAvailablePeriodList();
                teaAvailablePeriods.teacherId = teaId;
                // finaleObj may be null here, which stores a null list;
                // modifyUploadDateTimeListAfterCheck checks for that case.
                teaAvailablePeriods.teaAvailablePeriods = (List<TeaAvailablePeriod>)response.finaleObj;
                teaAvailablePeriodsList.Add(teaId, teaAvailablePeriods);
            }
        }
        /// <summary>
        /// 根据课节数确定上课时长
        /// </summary>
        public static int getDurationByClassNums(int classNums,bool isExist45Periods = true)
        {
            // Lesson count to minutes: 1 gives 45, or 40 when isExist45Periods is false; 2 gives
            // 90; 3 gives 140; any other value, including 0, gives 45. Each of these durations
            // divided by 40 in getClassNumsByDuration returns the original count.
            if(classNums == 1 && isExist45Periods)
                return 45;
            if (classNums == 1 && !isExist45Periods)
                return 40;
            else if (classNums == 2)
                return 45 + 45;
            else if (classNums == 3)
                return 45 + 45 + 50;
            else//默认为一节课
                return 45;
        }

        /// <summary>
        /// 根据持续时间确定有几节课
        /// </summary>
        /// <param name="duration"></param>
        /// <returns></returns>
        public static int getClassNumsByDuration(int duration)
        {
            // Integer division truncates: 79 gives 1 and 39 gives 0.
            return duration / 40;
        }

        /// <summary>
        /// 获取输入课程时段的课程课时数是否符合
        /// </summary>
        /// <param name="classNums"></param>
        /// <param name="dt"></param>
        public static bool checkTimePeriodMatchWithNums(int classNums, dateTimePeriod dt)
        {
            // Same minute count as dateTimePeriod.PeriodNums, so this is equivalent to comparing
            // dt.PeriodNums with classNums; startTime holds a duration in minutes, not a start
            // time.
            TimeSpan span = dt.endTime - dt.beginTime;
            int startTime = span.Hours * 60 + span.Minutes;
            if(startTime/40 == classNums)
            {
                return true;
            }else
                return false;
        }

        /// <summary>
        /// Maps the start hour to a table index with 5:00 as hour zero; hours before 5 wrap to the
        /// end (3:00 gives 22). The minutes part of the start is ignored.
        /// </summary>
        public static int getTablePosFromDateTimePeriod(dateTimePeriod dt)
        {
            int tstart;
            if (dt.beginTime.Hour - 5 < 0)
                tstart = dt.beginTime.Hour - 5 + 24;
            else
                tstart = dt.beginTime.Hour - 5;
            // Example: 14:00 gives tstart 9, mode 1, multi 4, position 4*4+1 = 17; 5:00 gives 0.
            // Results range from 0 to 20.
            int mode = tstart / 5;
            int multi = tstart % 5;
            int position = multi * 4 + mode;
            return position;
        }

        /// <summary>
        /// 检查是否符合规则
        /// </summary>
        public static bool isAppropriateTime(dateTimePeriod selectDateTime, List<timePeriod> stuTableTime, List<timePeriod> teaTableTime, List<timePeriod> teaFreeTime, List<dateTimePeriod> saveIntergeList, List<dateTimePeriod> saveHalfList)
        {
            // Checks run in order: the slot is rejected if it overlaps the student timetable, the
            // teacher timetable, or any whole or half slot already saved. It is accepted only if
            // it lies fully inside one teacher free period. Null or empty lists are skipped,
            // except that a null or empty teaFreeTime always rejects.
            timePeriod selectTime = getTimePeriodFromDate(selectDateTime);
            //不可与自己课表时间，老师课表时间重叠
            if (stuTableTime != null && stuTableTime.Count != 0)
            {
                for (int i = 0; i < stuTableTime.Count; i++)
                {
                    if (isTimeAcross(selectTime, stuTableTime[i]))
                        return false;
                }
            }
            if (teaTableTime != null && teaTableTime.Count != 0)
            {
                for (int i = 0; i < teaTableTime.Count; i++)
                {
                    if (isTimeAcross(selectTime, teaTableTime[i]))
                        return false;
                }
            }
            //临时存储的一定要check
            timePeriod tempTime;
            if (saveIntergeList != null && saveIntergeList.Count != 0)
            {
                tempTime = new timePeriod();
                for (int i = 0; i < saveIntergeList.Count; i++)
                {
                    // A slot already in a saved list overlaps itself, so re-selecting it is
                    // rejected.
                    tempTime = getTimePeriodFromDate(saveIntergeList[i]);
                    if (isTimeAcross(selectTime, tempTime))
                        return false;
                }
            }

            if (saveHalfList != null && saveHalfList.Count != 0)
            {
                tempTime = new timePeriod();
                for (int i = 0; i < saveHalfList.Count; i++)
                {
                    tempTime = getTimePeriodFromDate(saveHalfList[i]);
                    if (isTimeAcross(selectTime, tempTime))
                        return false;
                }
            }
            //在老师的空余时间段内
            if (teaFreeTime != null && teaFreeTime.Count != 0)
            {
                for (int i = 0; i < teaFreeTime.Count; i++)
                {
                    // Bounds are inclusive, so a slot exactly equal to a free period is accepted.
                    if (isContained(selectTime, teaFreeTime[i]))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 时间段是否是连通的
        /// </summary>
        public static bool isTimeAcross(timePeriod timeOne, timePeriod timeTwo)
        {
            // Ranges are half-open: 10:00–10:45 and 10:45–11:30 only touch, so they do not count
            // as overlapping.
            if (timeOne.endTime <= timeTwo.beginTime || timeOne.beginTime >= timeTwo.endTime)
                return false;
            return true;
        }
        /// <summary>
        /// 时间段1被时间段2包含
        /// </summary>
        /// <param name="timeOne"></param>
        /// <param name="timeTwo"></param>
        /// <returns></returns>
        public static bool isContained(timePeriod timeOne, timePeriod timeTwo)
        {
            if (timeOne.beginTime >= timeTwo.beginTime && timeOne.endTime <= timeTwo.endTime)
                return true;
            return false;
        }

        /// <summary>
        /// dateTimePeriod转成timePeriod
        /// </summary>
        /// <param name="dtp"></param>
        /// <returns></returns>
        public static timePeriod getTimePeriodFromDate(dateTimePeriod dtp)
        {
            // Converts both ends through TimeHelper so the slot can be compared with server
            // timestamps.
            timePeriod tp = new timePeriod
            {
                beginTime = TimeHelper.GetTimeStampMs(dtp.beginTime),
                endTime = TimeHelper.GetTimeStampMs(dtp.endTime),
            };
            return tp;
        }
        /// <summary>
        /// timePeriod转成dateTimePeriod
        /// </summary>
        /// <param name="tp"></param>
        /// <returns></returns>
        public static dateTimePeriod getDatePeriodFromTime(timePeriod tp)
        {
            dateTimePeriod dtp = new dateTimePeriod
            {
                beginTime = TimeHelper.ConvertLongToDateTime(tp.beginTime),
                endTime = TimeHelper.ConvertLongToDateTime(tp.endTime),
            };
            return dtp;
        }

        public static string getTimeShowFormat(DateTime dt)
        {
            // Zero-pads hour and minute to two digits, so 9:05 becomes "09:05".
            string hourStr = dt.Hour < 10 ? "0" + dt.Hour.ToString() : dt.Hour.ToString();
            string minuteStr = dt.Minute < 10 ? "0" + dt.Minute.ToString() : dt.Minute.ToString();
            return hourStr + ":" + minuteStr;
        }
        /// <summary>
        /// 从本地选择的数据中获取要上传的数据，按时间顺序排列
        /// </summary>
        /// <param name="saveIntergeTimeList"></param>
        /// <param name="saveHalfTimeList"></param>
        /// <returns></returns>
        public static List<dateTimePeriod> getUploadDateTimeList(List<dateTimePeriod> saveIntergeTimeList, List<dateTimePeriod> saveHalfTimeList)
        {
            // New objects are created so that the endTime trimming in
            // modifyUploadDateTimeListAfterCheck does not change the saved lists' entries. The
            // reverse loops have no effect on the result because the list is sorted by begin time
            // afterwards.
            List<dateTimePeriod> upload = new List<dateTimePeriod>();
            if (saveHalfTimeList != null && saveHalfTimeList.Count > 0)
            {
                for (int i = saveHalfTimeList.Count - 1; i >= 0; i--)
                {
                    dateTimePeriod dt = new dateTimePeriod();
                    dt.beginTime = saveHalfTimeList[i].beginTime;
                    dt.endTime = saveHalfTimeList[i].endTime;
                    upload.Add(dt);
                }
            }
            if (saveIntergeTimeList != null && saveIntergeTimeList.Count > 0)
            {
                for (int i = saveIntergeTimeList.Count - 1; i >= 0; i--)
                {
                    dateTimePeriod dt = new dateTimePeriod();
                    dt.beginTime = saveIntergeTimeList[i].beginTime;
                    dt.endTime = saveIntergeTimeList[i].endTime;
                    upload.Add(dt);
                }
            }
            upload.Sort((p1, p2) =>
            {
                return p1.beginTime.CompareTo(p2.beginTime);
            });
            return upload;
        }

        /// <summary>
        /// check次数可能会大于选择的节数
        /// 根据下面获取的老师的可约课时情况，修改将要上传数据的课时，确保不出现45分钟的课
        /// </summary>
        public static void modifyUploadDateTimeListAfterCheck(ref List<dateTimePeriod> originDateTimeList , TeaAvailablePeriodList teaAvailablePeriods)
        {
            //要上传数据的老师可用课时数
            int uploadNums = 0;
            // The total lesson count across all slots; it caps how many availability entries are
            // expanded below.
            originDateTimeList.ForEach(dt=> { uploadNums += dt.PeriodNums; });
            List<TeaAvailablePeriod> periodsNumList = new List<TeaAvailablePeriod>();
            List<TeaAvailablePeriod> teaAvailablePeriodsTemp = teaAvailablePeriods.teaAvailablePeriods;
            if (teaAvailablePeriodsTemp != null && teaAvailablePeriodsTemp.Count > 0)
            {
                // Each availability entry is expanded into count single-lesson entries, keeping
                // class_length and type, and expansion stops once uploadNums entries exist.
                // Example: {45, count 2}, {40, count 3} with uploadNums 3 gives [45, 45, 40].
                for (int i = 0; i < teaAvailablePeriodsTemp.Count; i++)
                {
                    for (int j = 0; j < teaAvailablePeriodsTemp[i].count; j++)
                    {
                        TeaAvailablePeriod temp = new TeaAvailablePeriod();
                        temp.class_length = teaAvailablePeriodsTemp[i].class_length;
                        temp.type = teaAvailablePeriodsTemp[i].type;
                        temp.count = 1;
                        periodsNumList.Add(temp);
                        if (periodsNumList.Count >= uploadNums)
                            break;
                    }
                    if (periodsNumList.Count >= uploadNums)
                        break;
                }
            }
            // With no availability data, including a null list, the upload slots are left as they
            // are.
            if (periodsNumList.Count == 0)
                return;
            // index walks the expanded list alongside the slots in time order. A single-lesson
            // slot uses one entry; a multi-lesson slot skips PeriodNums entries unchanged.
            // Example: slots [1, 2, 1] with [45, 40, 40, 40] leave the first slot alone, skip to
            // index 3, and trim the third slot because entry 3 is 40.
            int index = 0;
            for (int i = 0; i < originDateTimeList.Count; i++)
            {
                if (originDateTimeList[i].PeriodNums == 1)
                {
                    TeaAvailablePeriod tea_Avaliable = periodsNumList[index];
                    if (tea_Avaliable.class_length == 40)
                    {
                        // The slot object is changed in place. A 40-minute slot still gives
                        // PeriodNums 1 (40/40), so later lesson counts are unchanged.
                        originDateTimeList[i].endTime = originDateTimeList[i].beginTime.AddMinutes(40);
                    }
                    index++;
                    // Stops once the expanded entries run out; any remaining slots keep their
                    // length.
                    if (index > periodsNumList.Count - 1)
                        return;
                }
                else
                {
                    index = index + originDateTimeList[i].PeriodNums;
                    if (index > periodsNumList.Count - 1)
                        return;
                }
            }
        }

        /// <summary>
        /// 根据上传数据生成PC端上传包
        /// </summary>
        /// <param name="uploadlist"></param>
        /// <param name="teaID"></param>
        /// <returns></returns>
        public static SubscribeClass getSubscribeClass(List<dateTimePeriod> uploadlist, string teaID)
        {
            // Builds the request body for the given teacher from the upload list, keeping the
            // list's order.
            SubscribeClass subClass = new SubscribeClass
            {
                teacherId = teaID,
                classes = getSubcribeClassList(uploadlist)
            };
            return subClass;
        }

        private static List<SubscribeClassTime> getSubcribeClassList(List<dateTimePeriod> uploadlist)
        {
            List<SubscribeClassTime> scts = new List<SubscribeClassTime>();
            for (int i = 0; i < uploadlist.Count; i++)
            {
                // Each class carries only its lesson count and start timestamp; the end time is
                // not sent, so a trimmed 40-minute slot is sent the same as a 45-minute one.
                SubscribeClassTime sct = new SubscribeClassTime
                {
                    period = uploadlist[i].PeriodNums,
                    begin = TimeHelper.GetTimeStampMs(uploadlist[i].beginTime)
                };
                scts.Add(sct);
            }
            return scts;
        }
    }
}
