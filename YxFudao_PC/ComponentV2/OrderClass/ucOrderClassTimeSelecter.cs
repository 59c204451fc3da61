/*
 * A user control for booking lessons with one teacher. It loads the student's timetable, the
 * teacher's timetable and the teacher's free periods, shows one calendar day as a grid of twenty
 * hourly slots, lets the user pick slots, and submits the picks. Choosing a teacher or changing
 * week reloads data on a worker thread through makeOrderDayData. markOrderTimeItem then rebuilds
 * the day's grid, and refreshOrderItemState gives each slot a State: 0 unavailable, 1 free, 2
 * selected, 3 overlapping a selection. Calendar clicks arrive in occSelectedChange, which adds or
 * removes selections; each selection is kept both in bindItems under its day and as a chip in
 * pnlBottom, and the two are changed together. Changing teacher or lesson-length mode clears all
 * selections, changing the start time keeps them, and submitting verifies the periods through
 * OcProcessManager and asks for confirmation before sending.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TalveLix.Component;
using TalveLix.Http;
using TalveLix.Log;
using TalveLix.Models;
using TalveLix.Util;
using YxFudao_PC.ComponentV2.Common;
using FrmAlert = TalveLix.Component.FrmAlert;
using YxFudao_PC.ProcessV2.Common;
using Constants = YxFudao_PC.ProcessV2.Common.Constants;
using YxFudao_PC.ProcessV2.OrderClass;
using YxFudao_PC.Model;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using StudentClassTimeConfig = YxFudao_PC.SynerelApi.SubcribeConfig;

namespace YxFudao_PC.ComponentV2.OrderClass
{
    public partial class ucOrderClassTimeSelecter : UserControl
    {
        /// <summary>
        /// 提醒规则
        /// </summary>
        public EventHandler OnRuleFrmShowEvent;
        /// <summary>
        /// Lesson-length mode: 1 books one lesson of perClassTime minutes, 2 a 90-minute block and
        /// 3 a 140-minute block (see getTotalMin). The setter highlights the matching one of the
        /// three length buttons. A value outside 1–3 is stored but leaves the buttons as they were,
        /// and getTotalMin then treats it like 3.
        /// </summary>
        public int OrderClassTotalTimeStyle
        {
            get { return orderClassTimeStyle; }
            set
            {
                orderClassTimeStyle = value;
                if (orderClassTimeStyle == 1)
                {
                    this.btnClassTotalTime1.IsSelectd = true;
                    this.btnClassTotalTime2.IsSelectd = false;
                    this.btnClassTotalTime3.IsSelectd = false;
                }
                else if (orderClassTimeStyle == 2)
                {
                    this.btnClassTotalTime1.IsSelectd = false;
                    this.btnClassTotalTime2.IsSelectd = true;
                    this.btnClassTotalTime3.IsSelectd = false;
                }
                else if (orderClassTimeStyle == 3)
                {
                    this.btnClassTotalTime1.IsSelectd = false;
                    this.btnClassTotalTime2.IsSelectd = false;
                    this.btnClassTotalTime3.IsSelectd = true;
                }
            }
        }

        /// <summary>
        /// Start-time mode: 1 puts slots on the hour, and any other value puts them on the half
        /// hour. The setter keeps exactly one of the two start-time buttons highlighted.
        /// </summary>
        public int HalfTimeStyle
        {
            get { return halfTimeStyle; }
            set
            {
                halfTimeStyle = value;
                if (halfTimeStyle == 1)
                {
                    this.btnClassOnTime.IsSelectd = true;
                    this.btnClassHalfTime.IsSelectd = false;
                }
                else
                {
                    this.btnClassOnTime.IsSelectd = false;
                    this.btnClassHalfTime.IsSelectd = true;
                }
            }
        }


        /// <summary>
        /// Selections for every visited day, keyed by the day's ToShortDateString text. This lets
        /// picks made on other days survive moving around the calendar, and btnSend_MouseClick
        /// sends all of them together.
        /// </summary>
        Dictionary<string, List<orderComposeItems>> bindItems = new Dictionary<string, List<orderComposeItems>>();


        /// <summary>
        /// Id and display name of the teacher being booked. The id goes to every load, verify and
        /// submit call; the name is used only by the confirmation form.
        /// </summary>
        String currentTeacherid;
        string currentTeacherName;

        #region init data
        /// <summary>
        /// The twenty slots of the day now shown. Each item's Index equals its position in this
        /// list, and findStyle1NearSelectedItems relies on that.
        /// </summary>
        private List<orderItem> currentorderTimeItems = new List<orderItem>();
        /// <summary>
        /// The same list object as the bindItems entry for the shown day, so adding to it also
        /// stores the selection under that day.
        /// </summary>
        private List<orderComposeItems> currentbindItems = new List<orderComposeItems>();
        /// <summary>
        /// The chips shown in pnlBottom, one per selection, found again through their BindData key.
        /// </summary>
        List<ucSelectedTimetable> composeItems = new List<ucSelectedTimetable>();
        /// <summary>
        /// 所有日期的上课时间
        /// </summary>
        private Dictionary<string, List<TeaFreeTime>> teacherFreeTimes = new Dictionary<string, List<TeaFreeTime>>();
        /// <summary>
        /// 我的课表
        /// </summary>
        private List<TimeTableMeta> studentTimeTables = new List<TimeTableMeta>();
        /// <summary>
        /// 所有日期的课表
        /// </summary>
        private List<TeaTimeTable> teacherTimetables = new List<TeaTimeTable>();
        private int orderClassTimeStyle = 1;
        /// <summary>
        /// 每节课时间
        /// </summary>
        private int perClassTime = 0;
        /// <summary>
        /// 可提前的时间 min
        /// </summary>
        private int effectiveMin = 0;
        private int halfTimeStyle = 1;
        #endregion

        /// <summary>
        /// InitializeComponent must run first, because init wires handlers onto the calendar and
        /// combobox that it creates.
        /// </summary>
        public ucOrderClassTimeSelecter()
        {
            InitializeComponent();
            init();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// Connects the calendar's slot-click and day-change callbacks, and the teacher combobox's
        /// change event, to this control.
        /// </summary>
        private void init()
        {
            this.ucOrderClassCalendar.ItemSelectedChangeEvent = new ItemSelectedChangeDlg(occSelectedChange);
            this.ucOrderClassCalendar.DaySelectedChangeEvent = new DaySelectedChanggeDlg(occDaySelectedChange);
            this.cboTeachers.SelectIndexChangeEvent += this.selectTeacherChangeHandle;
        }

        /// <summary>
        /// Raises OnRuleFrmShowEvent with null sender and arguments; the subscriber decides what to
        /// show.
        /// </summary>
        void basebtn_Regul_MouseClick(object sender, MouseEventArgs e)
        {
            if (OnRuleFrmShowEvent != null)
                OnRuleFrmShowEvent(null, null);
        }

        /// <summary>
        /// Shows a fixed modal notice with a single OK button.
        /// </summary>
        private void basebtn_Help_MouseClick(object sender, MouseEventArgs e)
        {
            FrmAlert oFrmAlert = new FrmAlert();
            oFrmAlert.SetBaseButtonColor(false);
            oFrmAlert.ShowDialog("约课提醒", "如您有约课疑问，请联系学习顾问人工约课12345678901", null, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None);
        }

        /// <summary>
        /// 切换老师
        /// </summary>
        /// <param name="newindex"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool selectTeacherChangeHandle(int newindex, object data)
        {
            // Runs when the combobox selection changes. Returning false leaves the teacher as it
            // was; returning true lets the change stand. The user is asked to confirm only when a
            // teacher was already chosen and at least one slot is selected, because the change
            // discards every selection.
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Action, StaticsEvent.OrderTeacherChange.ToString());
            FrmAlert oFrmAlert = new FrmAlert();
            oFrmAlert.SetBaseButtonColor(false);
            if (!string.IsNullOrEmpty(currentTeacherid) && existBindOrderTable() && oFrmAlert.ShowDialog("约课提醒", "切换老师后，你选过的课程会被清空哦~", "知道了", "在看看", null, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.None) == System.Windows.Forms.DialogResult.Cancel)
            {
                return false;
            }
            // Clears selections and the grid but keeps the teacher list (resetAll false).
            this.Reset(false);
            RelationshipInfo unit = data as RelationshipInfo;
            currentTeacherid = unit.id;
            // Zeroing perClassTime makes reMakeTeacherOrderDatas reload the lesson length and lead
            // time for the new teacher.
            perClassTime = 0;
            currentTeacherName = EnumHelper.GetDescription((Subject)unit.subject, true) + unit.familyName + "老师";
            // Loading runs off the UI thread; showLoading and closeLoading marshal back to it
            // themselves.
            Thread th = new Thread(() =>
            {
                reMakeTeacherOrderDatas();
            });
            th.Start();
            return true;
        }

        private void reMakeTeacherOrderDatas()
        {
            // No teacher chosen yet (the tab's Reset): selectTeacherChangeHandle loads once one is.
            if (string.IsNullOrEmpty(currentTeacherid)) return;
            showLoading();
            // The lesson length and lead time are fetched only while perClassTime is still 0, i.e.
            // on the first load after a teacher is chosen.
            bool realodclasstime = perClassTime == 0;
            ProcessResult pr = makeOrderDayData(realodclasstime);
            this.closeLoading();
            // The grid is rebuilt only after the data is in, so slot states are computed against
            // the new timetables.
            this.markOrderTimeItem();
        }

        private int getTotalMin()
        {
            // Minutes each slot lasts in the current mode. For example, with perClassTime 45, mode
            // 1 gives 45, mode 2 gives 90, and mode 3 or any other value gives 140.
            if (orderClassTimeStyle == 1)
            {
                return perClassTime;
            }
            else if (orderClassTimeStyle == 2)
            {
                return 90;
            }
            else
            {
                return 140;
            }
        }

        /// <summary>
        /// 标示每日课时状态
        /// </summary>
        private void markOrderTimeItem()
        {
            // Rebuilds the shown day as twenty slots in four rows of five, one hour apart, each
            // totaltmin long. Start-time mode 1 begins at 05:00 and any other mode at 05:30, so
            // index 19 starts at 00:00 or 00:30 the next day. For example, in mode 1 with
            // 45-minute lessons and on-the-hour starts, index 3 runs 08:00–08:45.
            DateTime day = this.ucOrderClassCalendar.CurrentDate;
            // A perClassTime still at 0 here (nothing loaded yet) falls back to 45 minutes.
            if (perClassTime == 0) perClassTime = 45;
            int totaltmin = getTotalMin();
            DateTime starttime = halfTimeStyle == 1 ? new DateTime(day.Year, day.Month, day.Day, 5, 0, 0) : new DateTime(day.Year, day.Month, day.Day, 5, 30, 0);
            int index = 0;
            this.currentorderTimeItems = new List<orderItem>();
            // Makes sure the day has a selection list, so currentbindItems is never null and
            // additions land in bindItems.
            if (!bindItems.ContainsKey(day.ToShortDateString()))
            {
                bindItems[day.ToShortDateString()] = new List<orderComposeItems>();
            }
            currentbindItems = bindItems[day.ToShortDateString()];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    orderItem item = new orderItem();
                    item.Row = i;
                    item.Col = j;
                    item.Index = index;
                    item.start = starttime.AddHours(index);
                    item.end = item.start.AddMinutes(totaltmin);
                    index++;
                    currentorderTimeItems.Add(item);
                }
            }
            // States are worked out before the calendar gets the new items, so it draws them
            // already marked.
            this.refreshOrderItemState();
            this.ucOrderClassCalendar.RefreshData(currentorderTimeItems);
        }

        /// <summary>
        /// True for the same calendar day or the next one. This lets timetables that start after
        /// the next midnight count against slots that run past midnight.
        /// </summary>
        private bool IsTodayOrderDay(DateTime starttime, DateTime date)
        {
            if (TimeHelper.CompareIsSameDay(starttime, date))
            {
                return true;
            }
            else if (TimeHelper.CompareIsSameDay(starttime, date.AddDays(1)))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 标示某时间框的状态
        /// </summary>
        private void filterOrderTimeItemState(orderItem item)
        {
            // Sets item.State to 1 when the slot can be booked and to 0 otherwise; if any of the
            // three data sets is null, the state is left untouched. The slot is blocked when it
            // overlaps a student or teacher timetable on this day or the next, when it starts
            // before now plus effectiveMin minutes, or when no free period of the teacher holds it
            // whole. The checks run in that order and stop at the first that blocks.
            if (studentTimeTables == null || teacherTimetables == null || teacherFreeTimes == null)
            {

            }
            else
            {
                // Earliest bookable start, as a millisecond timestamp. For example, at 14:10 with
                // effectiveMin 120, the 16:00 slot passes this check but the 15:00 slot does not.
                long now = TimeHelper.convertDateTimeToMilliSecondTimeStamp(DateTime.Now.AddMinutes(effectiveMin));

                item.State = 0;
                DateTime currentDate = this.ucOrderClassCalendar.CurrentDate;
                var stutabs = studentTimeTables.FindAll(p => IsTodayOrderDay(p.StartTime, currentDate));
                var ismix = stutabs.Exists(p => this.compareOrderTimeTableIsMix((long)p.startTime, (long)p.endTime, item));
                if (ismix)
                {
                    item.State = 0;
                    return;
                }
                var teachertabs = teacherTimetables.FindAll(p => IsTodayOrderDay(TimeHelper.ConvertLongToDateTime(p.startTime), currentDate));
                ismix = teachertabs.Exists(p => this.compareOrderTimeTableIsMix(p.startTime, p.endTime, item));
                if (ismix)
                {
                    item.State = 0;
                    return;
                }

                if (item.startUnixMs < now)
                {
                    item.State = 0;
                    return;
                }

                //老师
                string key = currentDate.ToString("yyyy_MM_dd");
                // Free periods are stored per day under a yyyy_MM_dd key. The next day's list is
                // passed too, so slots that run past midnight can be matched.
                string keyll = currentDate.AddDays(1).ToString("yyyy_MM_dd");
                List<TeaFreeTime> todays = teacherFreeTimes.ContainsKey(key) ? teacherFreeTimes[key] : null;
                List<TeaFreeTime> lastdays = teacherFreeTimes.ContainsKey(keyll) ? teacherFreeTimes[keyll] : null;
                if (compareTeacherFreeTimeIsContain(todays, lastdays, item))
                {
                    item.State = 1;
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// 标示绑定列表的状态
        /// </summary>
        /// <param name="compose"></param>
        private bool compareOrderTimeTableIsSelected(orderComposeItems compose, orderItem item)
        {
            // True when the selection holds a slot with the same start and end as item. A
            // half-hour slot never matches an on-the-hour selection, so refreshOrderItemState
            // marks such a slot 3 rather than 2.
            bool ret = compose.ComposeItems.Exists(p => p.startUnixMs == item.startUnixMs && p.endUnixMs == item.endUnixMs);
            return ret;
        }

        /// <summary>
        /// True when the period starttime–endtime overlaps the slot: it straddles the slot's start,
        /// straddles its end, covers the slot, or lies inside it. Touching ends do not count; a
        /// booking from 09:00 to 09:45 and a slot from 09:45 to 10:30 fail all four tests.
        /// </summary>
        private bool compareOrderTimeTableIsMix(long starttime, long endtime, orderItem item)
        {
            var startUnixMs = item.startUnixMs;
            var endUnixMs = item.endUnixMs;

            if (starttime < startUnixMs && endtime > startUnixMs)
            {
                return true;
            }
            else if (starttime < endUnixMs && endtime > endUnixMs)
            {
                return true;
            }
            else if (starttime <= startUnixMs && endtime >= endUnixMs)
            {
                return true;
            }
            else if (starttime >= startUnixMs && endtime <= endUnixMs)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when one free period holds the whole slot. The periods come from the day's free
        /// times plus, if given, the next day's, each turned into absolute milliseconds as
        /// startOfDay plus its offset and sorted by start offset. An empty or null day list always
        /// gives false.
        /// </summary>
        private bool compareTeacherFreeTimeIsContain(List<TeaFreeTime> todays, List<TeaFreeTime> lastdays, orderItem item)
        {
            if (todays == null || todays.Count == 0) return false;

            todays = todays.OrderBy(p => p.startOffsetMilliseconds).ToList();
            if (lastdays != null)
                lastdays = lastdays.OrderBy(p => p.startOffsetMilliseconds).ToList();


            List<periodTimeItem> allitem = new List<periodTimeItem>();
            for (int i = 0; i < todays.Count - 1; i++)
            {
                periodTimeItem ss = new periodTimeItem();
                ss.StartUnix = todays[i].startOfDay + todays[i].startOffsetMilliseconds;
                ss.EndUnix = todays[i].startOfDay + todays[i].endOffsetMilliseconds;
                allitem.Add(ss);
            }
            // The day's last period is handled apart so it can be joined to the next day's first.
            long start = todays[todays.Count - 1].startOfDay + todays[todays.Count - 1].startOffsetMilliseconds;
            long end = todays[todays.Count - 1].startOfDay + todays[todays.Count - 1].endOffsetMilliseconds;


            if (lastdays != null && lastdays.Count > 0)
            {
                //合并项
                long nextstart = lastdays[0].startOfDay + lastdays[0].startOffsetMilliseconds;
                long nextend =  lastdays[0].startOfDay + lastdays[0].endOffsetMilliseconds;

                // Example: 22:00–24:00 today and 00:00–02:00 tomorrow become one 22:00–02:00
                // period, which holds a 90-minute slot from 23:00 to 00:30.
                if (end == nextstart)
                {
                    periodTimeItem ss = new periodTimeItem();
                    ss.StartUnix = start;
                    ss.EndUnix = nextend;
                    allitem.Add(ss);
                }
                else
                {
                    periodTimeItem st = new periodTimeItem();
                    st.StartUnix = start;
                    st.EndUnix = end;
                    allitem.Add(st);
                    st = new periodTimeItem();
                    st.StartUnix = nextstart;
                    st.EndUnix = nextend;
                    allitem.Add(st);
                }
                //剩余项
                for (int i = 1; i < lastdays.Count; i++)
                {
                    periodTimeItem ss = new periodTimeItem();
                    ss.StartUnix = lastdays[i].startOfDay + lastdays[i].startOffsetMilliseconds;
                    ss.EndUnix = lastdays[i].startOfDay + lastdays[i].endOffsetMilliseconds;
                    allitem.Add(ss);
                }
            }
            else
            {
                periodTimeItem st = new periodTimeItem();
                st.StartUnix = start;
                st.EndUnix = end;
                allitem.Add(st);
            }

            for (int i = 0; i < allitem.Count; i++)
            {
                // The slot must start at or after the period start and end at or before the period
                // end. For example, a 10:00–10:45 slot fits in 09:00–11:00 but not in 10:30–12:00.
                if (allitem[i].StartUnix <= item.startUnixMs && allitem[i].EndUnix > item.startUnixMs && allitem[i].StartUnix < item.endUnixMs && allitem[i].EndUnix >= item.endUnixMs)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// An absolute free period held as millisecond timestamps.
        /// </summary>
        class periodTimeItem
        {
            public long StartUnix;

            public long EndUnix;
        }

        private void ucOrderClassCalendar1_Load(object sender, EventArgs e)
        {

        }




        /// <summary>
        /// Click handling for mode 1. An item arriving with State 2 becomes a selection; if the
        /// slot just before or after it is selected on its own, FrmOrderClassCompose offers to join
        /// them, and OK joins them into one consecutive booking. An item arriving with State 1 has
        /// its selection removed; if that selection held several slots, the others are put back as
        /// single selections.
        /// </summary>
        private void classTotalTime1handle(orderItem item)
        {
            //选择上一节课状态视为当前课时数
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.Action, StaticsEvent.OrderTime1ClassSelect.ToString());
            orderItem preitem, nextitem;
            findStyle1NearSelectedItems(item, out preitem, out nextitem);
            if (item.State == 2)
            {
                if (preitem == null && nextitem == null)
                {
                    // With no selected neighbour, the slot stands alone.
                    orderComposeItems ccitem = new orderComposeItems(new List<orderItem>() { item });
                    this.addComposeOrderItem(ccitem);
                }
                else
                {
                    List<orderItem> orderitems = new List<orderItem>();
                    if (preitem != null)
                        orderitems.Add(preitem);
                    orderitems.Add(item);
                    if (nextitem != null) orderitems.Add(nextitem);
                    FrmOrderClassCompose frm = new FrmOrderClassCompose(orderitems);
                    var dlgRet = frm.ShowDialog();
                    if (dlgRet == DialogResult.OK)
                    {
                        var ccitem = new orderComposeItems(orderitems);
                        // With both neighbours, their single selections are dropped and replaced
                        // by one selection of three slots, for example 09:00, 10:00 and 11:00.
                        if (orderitems.Count == 3)
                        {
                            removeComposeOrderItem(orderitems[0].startUnixMs.ToString());
                            removeComposeOrderItem(orderitems[2].startUnixMs.ToString());
                            addComposeOrderItem(ccitem);
                        }
                        else if (orderitems.Count == 2)
                        {
                            if (preitem != null)
                            {
                                removeComposeOrderItem(preitem.startUnixMs.ToString());
                            }
                            if (nextitem != null)
                            {
                                removeComposeOrderItem(nextitem.startUnixMs.ToString());
                            }
                            addComposeOrderItem(ccitem);
                        }
                    }
                    else
                    {
                        // Declining the join keeps the neighbours as they were and adds this slot
                        // on its own.
                        orderComposeItems ccitem = new orderComposeItems(new List<orderItem>() { item });
                        this.addComposeOrderItem(ccitem);
                    }
                }
            }
            else if (item.State == 1)
            {
                // Selections are looked up with Contains on the slot's start timestamp text.
                var data = currentbindItems.Find(p => p.Key.Contains(item.startUnixMs.ToString()));
                if (data != null)
                {
                    if (data.ComposeItems.Count == 1)
                    {
                        removeComposeOrderItem(item.startUnixMs.ToString());
                    }
                    else
                    {
                        //item是第一个或者最后一个
                        removeComposeOrderItem(item.startUnixMs.ToString());
                        // Removing the item drops the whole joined selection. The loop then
                        // re-adds each other slot as its own selection, so dropping 10:00 from
                        // 09:00–10:00–11:00 leaves 09:00 and 11:00 as separate selections.
                        for (int i = 0; i < data.ComposeItems.Count; i++)
                        {
                            if (!(data.ComposeItems[i].startUnixMs == item.startUnixMs))
                            {
                                var cccitem = new orderComposeItems();
                                cccitem.ComposeItems.Add(data.ComposeItems[i]);
                                addComposeOrderItem(cccitem);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Modes 2 and 3 never join slots: State 2 adds the slot as its own selection, and State 1
        /// removes it.
        /// </summary>
        private void classTotalTime23handle(orderItem item)
        {
            //选择单节课时间 
            if (item.State == 2)
            {
                orderComposeItems ccitem = new orderComposeItems(new List<orderItem>() { item });
                this.addComposeOrderItem(ccitem);
            }
            else if (item.State == 1)
            {
                removeComposeOrderItem(item.startUnixMs.ToString());
            }
        }


        /// <summary>
        /// Calendar callback for a slot click. The highlighted length button picks the handler, and
        /// the chips are then laid out again. Any exception is written to the console and the click
        /// is dropped.
        /// </summary>
        private void occSelectedChange(orderItem item, bool isselectd)
        {
            try
            {

                if (this.btnClassTotalTime1.IsSelectd)
                {
                    classTotalTime1handle(item);

                }
                else if (this.btnClassTotalTime2.IsSelectd || this.btnClassTotalTime3.IsSelectd)
                {
                    classTotalTime23handle(item);
                }
                this.resortOrderItems();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 绑定集合重排序
        /// </summary>
        private void resortOrderItems()
        {
            // Lays the chips out left to right and wraps when a row is full; every chip is taken
            // to be the size of the first. For example, with a 150-pixel chip in the 873-pixel
            // panel, 873 / 170 gives 5 per row, so chip 7 goes to x = 2 × 170 = 340 in the second
            // row.
            if (composeItems.Count == 0) return;
            int mlw = 20;
            int mlh = 10;
            int itemw = composeItems[0].Width;
            int itemh = composeItems[0].Height;
            int row = this.pnlBottom.Width / (itemw + mlw);
            for (int i = 0; i < composeItems.Count; i++)
            {
                int x = i % row * (itemw + mlw);
                int y = i / row * (itemh + mlh);
                composeItems[i].Location = new Point(x, y);
            }
        }

        /// <summary>
        /// 刷新整个预约课时的状态
        /// </summary>
        private void refreshOrderItemState()
        {
            // Recomputes every slot. filterOrderTimeItemState first sets 0 or 1, or leaves the
            // state alone when data is missing. A slot left at 1 or 3 then becomes 2 if a
            // selection matches it exactly, 3 if a selection only overlaps it, and stays 1
            // otherwise; slots at 0 stay 0 even when selected. The calendar redraw is sent to the
            // UI thread when this is called from a worker thread.
            for (int i = 0; i < currentorderTimeItems.Count; i++)
            {
                filterOrderTimeItemState(currentorderTimeItems[i]);
                if (currentorderTimeItems[i].State == 1 || currentorderTimeItems[i].State == 3)
                {
                    var selected = currentbindItems.Exists(p => this.compareOrderTimeTableIsSelected(p, currentorderTimeItems[i]));
                    if (selected)
                    {
                        currentorderTimeItems[i].State = 2;
                    }
                    else
                    {
                        var selectedmix = currentbindItems.Exists(p => this.compareOrderTimeTableIsMix(p.StartUnix, p.EndUnix, currentorderTimeItems[i]));
                        if (selectedmix)
                        {
                            currentorderTimeItems[i].State = 3;
                        }
                        else
                        {
                            currentorderTimeItems[i].State = 1;
                        }
                    }
                }
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.ucOrderClassCalendar.Refresh));
                return;
            }
            this.ucOrderClassCalendar.Refresh();
        }

        /// <summary>
        /// Removes the selection whose key contains key. Its slots go back to State 1, and it
        /// leaves both its day's list in bindItems and the chip panel. The first 13 characters of
        /// key are read as a millisecond timestamp to find the day the selection is filed under.
        /// </summary>
        private void removeComposeOrderItem(string key)
        {
            string tt = key.Substring(0, 13);
            var date = TimeHelper.convertMillisecondTimestampToDateTime(tt);
            // A slot starting after midnight is the last cell of the previous day's grid, so it is
            // filed under that day. For example, the slot at index 19 starts at 00:00 (on the
            // hour) or 00:30 (half hour) of the next day.
            if (date.Hour == 0)
            {
                date = date.AddDays(-1);
            }
            // The day key uses ToShortDateString, matching how markOrderTimeItem filed the list.
            var itembind = bindItems[date.ToShortDateString()];
            var xxx = itembind.Find(p => p.Key.Contains(key));
            this.setComposeItemsState(xxx, 1);
            itembind.Remove(xxx);
            var yyy = composeItems.Find(p => p.BindData.Key.Contains(key));
            this.pnlBottom.ControlRemove(yyy);
            composeItems.Remove(yyy);
            // Long slots in modes 2 and 3 overlap their neighbours, e.g. 10:00–11:30 overlaps the
            // 11:00 slot, and a selection kept from the other start time overlaps two slots, e.g.
            // 15:00–15:45 overlaps 14:30 and 15:30, so every State must be recomputed.
            this.refreshOrderItemState();
        }

        /// <summary>
        /// Only slots on the shown day's grid are changed. A selection made with the other start
        /// time has no matching start, so nothing is set for it.
        /// </summary>
        private void setComposeItemsState(orderComposeItems binddata, int state)
        {
            for (int i = 0; i < binddata.ComposeItems.Count; i++)
            {
                var temp = this.currentorderTimeItems.Find(p => p.startUnixMs == binddata.ComposeItems[i].startUnixMs);
                if (temp != null)
                {
                    temp.State = state;
                }
            }
        }

        /// <summary>
        /// Records a new selection: a chip with a close handler goes into pnlBottom and
        /// composeItems, the data goes into the shown day's list, and its slots are marked 2.
        /// </summary>
        private void addComposeOrderItem(orderComposeItems composeitem)
        {
            ucSelectedTimetable item = new ucSelectedTimetable();
            item.OnCloseEvent += new EventHandler(orderItemCloseHandle);
            item.Bind(composeitem);
            composeItems.Add(item);
            this.currentbindItems.Add(composeitem);
            this.pnlBottom.ControlAdd(item);
            this.setComposeItemsState(composeitem, 2);
            // In modes 2 and 3 a long slot overlaps its neighbours, so all states are recomputed
            // to mark them 3. In mode 1 slots are an hour apart and shorter than that, so a redraw
            // is enough.
            if (this.btnClassTotalTime2.IsSelectd || this.btnClassTotalTime3.IsSelectd)
            {
                this.refreshOrderItemState();
                return;
            }
            this.ucOrderClassCalendar.Refresh();
        }

        /// <summary>
        /// A chip's close button removes its selection using the chip's full key.
        /// </summary>
        private void orderItemCloseHandle(object sender, EventArgs e)
        {
            ucSelectedTimetable item = sender as ucSelectedTimetable;
            orderComposeItems data = item.BindData;
            removeComposeOrderItem(data.Key);
        }

        /// <summary>
        /// Finds the slots just before and after item, by Index, that are selected on their own (a
        /// selection of exactly one slot); joined selections are not offered for further joining.
        /// Indexes 4 and 5 count as neighbours even though they sit in different rows, because
        /// slots follow each other hour by hour.
        /// </summary>
        private void findStyle1NearSelectedItems(orderItem item, out orderItem preitem, out orderItem nextitem)
        {
            preitem = null;
            nextitem = null;
            if (item.Index > 0)
            {
                if (currentorderTimeItems[item.Index - 1].State == 2)
                {
                    var one = currentbindItems.Find(p => p.Key.Contains(currentorderTimeItems[item.Index - 1].startUnixMs.ToString()));
                    if (one != null && one.ComposeItems.Count == 1)
                    {
                        preitem = currentorderTimeItems[item.Index - 1];
                    }
                }
            }
            if (item.Index < currentorderTimeItems.Count - 1)
            {
                if (currentorderTimeItems[item.Index + 1].State == 2)
                {
                    var one = currentbindItems.Find(p => p.Key.Contains(currentorderTimeItems[item.Index + 1].startUnixMs.ToString()));
                    if (one != null && one.ComposeItems.Count == 1)
                    {
                        nextitem = currentorderTimeItems[item.Index + 1];
                    }
                }
            }
        }

        /// <summary>
        /// Calendar callback for a day change. When the week changes, the timetables are first
        /// reloaded on a worker thread, because they are fetched only around the calendar's shown
        /// range; within the same week only the grid is rebuilt.
        /// </summary>
        private void occDaySelectedChange(DateTime day, bool changeweek = false)
        {
            if (changeweek)
            {
                Thread th = new Thread(() =>
                {
                    reMakeTeacherOrderDatas();
                    this.markOrderTimeItem();
                });
                th.Start();
            }
            else
            {
                this.markOrderTimeItem();
            }
        }

        
        #region 公开方法
        /// <summary>
        /// 重置
        /// </summary>
        public void Reset(bool resetAll = true)
        {
            // Puts the control back to mode 1, on-the-hour starts, the calendar's starting state
            // and no selections on any day. It always does this on the UI thread, calling itself
            // there if needed.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.Reset(resetAll);
                }));
                return;
            }

            OrderClassTotalTimeStyle = 1;
            this.ucOrderClassCalendar.Reset();
            pnlBottom.ControlRemoveAll();

            this.bindItems.Clear();
            this.currentorderTimeItems.Clear();
            this.currentbindItems.Clear();
            this.composeItems.Clear();

            this.btnClassTotalTime1.IsSelectd = true;
            this.btnClassOnTime.IsSelectd = true;
            this.HalfTimeStyle = 1;
            // With resetAll, the teacher list is emptied as well and the data loader is started
            // again. Teacher and length-mode switches pass false so that the teacher list stays.
            if (resetAll)
            {
                this.cboTeachers.Clear();
                Thread th = new Thread(() =>
                {
                    reMakeTeacherOrderDatas();
                });
                th.Start();
            }
            this.ucOrderClassCalendar.Refresh();
        }

        /// <summary>
        /// Fills the teacher combobox with one entry per teacher, named by subject description and
        /// family name plus a fixed suffix, and selects selectteacher. The teacher is found with
        /// ==, and the index is -1 when it is absent.
        /// </summary>
        public void RefreshData(List<RelationshipInfo> teachers, RelationshipInfo selectteacher)
        {
            int selectedindex = teachers.FindIndex(p => p == selectteacher);
            List<ComboxItemInfo> datas = new List<ComboxItemInfo>();
            for (int i = 0; i < teachers.Count; i++)
            {
                ComboxItemInfo temp = new ComboxItemInfo();
                temp.Name = YxFudao_PC.UtilityHelper.EnumHelper.GetDescription((Subject)teachers[i].subject, true) + teachers[i].familyName + "老师";
                temp.Data = teachers[i];
                datas.Add(temp);
            }
            this.cboTeachers.Bind(datas);
            this.cboTeachers.SelectIndex = selectedindex;
        }
        #endregion


        #region show wait layer
        /// <summary>
        /// Marshals to the UI thread, then shows the loading image above the other controls.
        /// </summary>
        private void showLoading()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.showLoading));
                return;
            }
            EnableOperation(false);
            picLoading.Visible = true;
            picLoading.BringToFront();
        }

        /// <summary>
        /// Hides the loading image; like showLoading, it may be called from worker threads.
        /// </summary>
        private void closeLoading()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(this.closeLoading));
                return;
            }
            EnableOperation(true);
            picLoading.Visible = false;
        }

        private void EnableOperation(bool enable)
        {
        }
        #endregion


        #region 数据处理方法

        /// <summary>
        /// 构造选择器数据框架
        /// </summary>
        /// <returns></returns>
        public ProcessResult makeOrderDayData(bool realodclasstime = false, bool reloadstudent = true)
        {

            // Loads the data that slot states depend on, in order: optionally the lesson length
            // and lead time, then the student timetable, the teacher timetable and the teacher's
            // free periods. The teacher timetable is fetched only if the last result so far
            // succeeded, and the free periods only if the teacher timetable did. A failed request
            // leaves the earlier data in place. Returns the result of the last request made.
            ProcessResult pr = new ProcessResult();

            if (realodclasstime)
            {
                // A teacher without 45-minute lessons gets 40. Otherwise perClassTime stays 0, and
                // markOrderTimeItem turns it into 45.
                bool ret = OcProcessManager.Instance.IsExist45periods(currentTeacherid);
                if (!ret) perClassTime = 40;

                pr = OcProcessManager.Instance.GetTimeConfig();
                if (pr.Code == ResultCode.Sucess)
                {
                    var timeconfig = pr.AttachData as StudentClassTimeConfig;
                    // effectiveMin is the lead time in minutes that filterOrderTimeItemState adds
                    // to the current time.
                    effectiveMin = timeconfig.alConfig.after;
                }
            }

            // Timetables are fetched from two days before the calendar's FirstDay to two days
            // after its LastDay. This covers the last day's after-midnight slots and bookings next
            // to the range.
            DateTime startday = this.ucOrderClassCalendar.FirstDay.AddDays(-2);
            DateTime endday = this.ucOrderClassCalendar.LastDay.AddDays(2);
            if (reloadstudent)
            {
                pr = OcProcessManager.Instance.GetStudentTimeTable(startday, endday);
                if (pr.Code == ResultCode.Sucess)
                {
                    studentTimeTables = pr.AttachData as List<TimeTableMeta>;
                }
            }
            if (pr.Code == ResultCode.Sucess)
            {
                pr = OcProcessManager.Instance.GetTeacherTimeTable(this.currentTeacherid, startday, endday);
                if (pr.Code == ResultCode.Sucess)
                {
                    teacherTimetables = pr.AttachData as List<TeaTimeTable>;

                    pr = OcProcessManager.Instance.GetTeacherFreePeroid(this.currentTeacherid);
                    if (pr.Code == ResultCode.Sucess)
                    {
                        teacherFreeTimes = pr.AttachData as Dictionary<string, List<TeaFreeTime>>;
                    }
                }
            }
            return pr;
        }


        /// <summary>
        /// 是否存在一个绑定的课节
        /// </summary>
        /// <returns></returns>
        private bool existBindOrderTable()
        {
            // True when any day in bindItems holds a selection.
            bool ret = false;
            foreach (var itemlist in bindItems.Values)
            {
                if (itemlist.Count > 0)
                {
                    ret = true;
                }
            }
            return ret;
        }



        #endregion

        #region 事件响应
        /// <summary>
        /// Handles all three length buttons; the Tag holds mode 1, 2 or 3, and picking the current
        /// mode does nothing. Without selections, the grid is rebuilt with the new slot length.
        /// With selections, the user must agree to clear them all first.
        /// </summary>
        private void btnClassTotalTime1_Click(object sender, EventArgs e)
        {
            int selectStyle = Convert.ToInt32((sender as Control).Tag);
            if (selectStyle == this.OrderClassTotalTimeStyle)
            {
                return;
            }

            if (existBindOrderTable())
            {
                FrmAlert oFrmAlert = new FrmAlert();
                oFrmAlert.SetBaseButtonColor(false);
                DialogResult diaResult = oFrmAlert.ShowDialog("约课提醒", "切换课时后，你选过的课程会被清空哦~", "知道了", "在看看", null, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.None);
                if (diaResult == DialogResult.OK)
                {
                    // Reset puts the mode back to 1, so the chosen mode is set again right after.
                    this.Reset(false);
                    OrderClassTotalTimeStyle = selectStyle;
                    // Reset took the calendar back to this week, whose timetables may not be loaded.
                    this.occDaySelectedChange(this.ucOrderClassCalendar.CurrentDate, true);
                }
                else
                {
                    // Cancel keeps the mode and its selections and highlights the current mode's
                    // button again.
                    if (OrderClassTotalTimeStyle == 1)
                    {
                        this.btnClassTotalTime1.IsSelectd = true;
                    }
                    else if (OrderClassTotalTimeStyle == 2)
                    {
                        this.btnClassTotalTime2.IsSelectd = true;
                    }
                    else
                    {
                        this.btnClassTotalTime3.IsSelectd = true;
                    }
                }
            }
            else
            {
                OrderClassTotalTimeStyle = selectStyle;
                this.markOrderTimeItem();
            }
        }

        /// <summary>
        /// Handles both start-time buttons (Tag 1 for on the hour, 2 for the half hour). Selections
        /// are kept because they are stored as absolute times; the grid is rebuilt, and
        /// refreshOrderItemState marks slots that overlap them as 3.
        /// </summary>
        private void btnClassHalfTime_Click(object sender, EventArgs e)
        {
            int selectStyle = Convert.ToInt32((sender as Control).Tag);
            if (selectStyle == this.HalfTimeStyle)
            {
                return;
            }
            HalfTimeStyle = selectStyle;
            this.markOrderTimeItem();
        }

        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSend_MouseClick(object sender, MouseEventArgs e)
        {
            // Gathers every day's selections into one list of periods; nothing happens when there
            // are none.
            List<orderComposeItems> timePeriods = new List<orderComposeItems>();
            foreach (var keyValue in bindItems)
            {
                var dayitems = keyValue.Value;
                if (dayitems == null || dayitems.Count == 0) continue;
                timePeriods.AddRange(dayitems);
            }
            if (timePeriods.Count == 0) return;//如果没约课不允许提交

            List<TimePeriod> datas = new List<TimePeriod>();
            for (int i = 0; i < timePeriods.Count; i++)
            {
                var item = timePeriods[i];
                // Each selection becomes one period from its StartUnix to its EndUnix.
                var temp = new TimePeriod(item.StartUnix, item.EndUnix);
                datas.Add(temp);
            }

            List<TimePeriod> vertifiedTimePeriods = new List<TimePeriod>();

            // Verification runs on a worker task, and its result is handled on the UI thread
            // through BeginInvoke; a null or empty result ends the submit there. After the user
            // confirms in FrmOrderClassConfirm, the periods are submitted on another task. Success
            // is announced with Constants.StudentOrderClassSucc through UIMessageDisptcher, and
            // failure shows the message and code in an alert on the UI thread.
            System.Threading.Tasks.Task.Run(() =>
            {
                //1. 验证时间是否合法
                showLoading();
                vertifiedTimePeriods = OcProcessManager.Instance.VertifyData(currentTeacherid, datas);
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    closeLoading();
                    if (vertifiedTimePeriods == null || vertifiedTimePeriods.Count == 0)
                    {
                        return;
                    }
                    FrmOrderClassConfirm frm = new FrmOrderClassConfirm();
                    frm.SetInfo(currentTeacherName, vertifiedTimePeriods);
                    frm.ShowDialog();
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        showLoading();
                        Task.Run(() =>
                            {
                                //2. 提交数据
                                var pr = OcProcessManager.Instance.SubmitData(currentTeacherid, vertifiedTimePeriods);
                                closeLoading();
                                if (pr.Code == ResultCode.Sucess)
                                {
                                    UIMessageDisptcher.Instance.PushMessage(Constants.StudentOrderClassSucc, null);
                                }
                                else
                                {
                                    this.BeginInvoke(new MethodInvoker(() =>
                                    {
                                        FrmAlert oFrmAlert = new FrmAlert();
                                        oFrmAlert.SetBaseButtonColor(false);
                                        oFrmAlert.ShowDialog("提示", String.Format("约课失败：{0}({1})", pr.Message, pr.MessageCode), "", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.None);
                                    }));
                                }
                            });
                    }
                }));
            });
        }

        #endregion













    }
}
