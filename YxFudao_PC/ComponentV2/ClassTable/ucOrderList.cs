/*
 * Builds a vertical list of class-table rows from TimeTableMeta entries. It creates a teacher or a
 * student item for each entry, depending on Global.utype, and keeps each row's enter-class state
 * current. A repeating System.Timers.Timer and a background fetch of the time configuration both
 * feed updateEnterClassEnable, which hands the two values held in timeConfig to every tracked
 * item. RefreshData can be called off the UI thread and moves itself onto it. The handler
 * registered with the UI message dispatcher removes a student row when a FinishAckClass message
 * arrives.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TalveLix.Component;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.ProcessV2.ClassTable;
using YxFudao_PC.Model;
using YxFudao_PC.ComponentV2.Common;
using System.Timers;
using System.Threading.Tasks;
using TalveLix.Http;

namespace YxFudao_PC.ComponentV2.ClassTable
{
    /// <summary>
    /// 上课时间表
    /// </summary>
    public partial class ucOrderList : BaseViewList,IUIMessageHandler
    {

        /// <summary>
        /// Created and started in initTimeConfig; its Elapsed handler reapplies the enter-class
        /// window to the current rows.
        /// </summary>
        private System.Timers.Timer timer = null;
        List<TimeTableMeta> list = new List<TimeTableMeta>();
        /// <summary>
        /// Only one of these two lists is filled per refresh, chosen by Global.utype, but
        /// updateEnterClassEnable walks both.
        /// </summary>
        private List<TeacherClassTableItem> itemTeacherList=new List<TeacherClassTableItem>();
        private List<StudentClassTableItem> itemStudentList = new List<StudentClassTableItem>();

        /// <summary>
        /// Index 0 is passed as before and index 1 as after. The defaults of 30 and 30 apply until
        /// the background fetch in initTimeConfig replaces the whole array.
        /// </summary>
        private int[] timeConfig = new int[] { 30, 30 };

        public ucOrderList()
        {
            InitializeComponent();
            this.verticalPadding = 5;

            // Starts the timer and the config fetch before any rows exist; an update on empty
            // lists does nothing.
            initTimeConfig();

            // Registration is what lets IsInterestEvent and HandleMessage below receive dispatcher
            // messages.
            TalveLix.Component.UIMessageDisptcher.Instance.RegisterMessageHandler(this);
        }

        /// <summary>
        /// Replaces every row with one new item per entry. A null or empty list leaves the view
        /// empty and skips the enter-state update.
        /// </summary>
        public void RefreshData(List<TimeTableMeta> list)
        {
            this.list = list;
            if (this.InvokeRequired)
            {
                // Re-enters on the UI thread with the same list; Invoke blocks the caller until
                // the rebuild finishes.
                this.Invoke(new MethodInvoker(() => { RefreshData(list); }));
            }
            else
            {
                // Clearing both tracking lists along with the controls keeps timer ticks and
                // MarkQingjiaState from reaching rows that were removed.
                ControlRemoveAll();
                itemTeacherList.Clear();
                itemStudentList.Clear();
                if (list != null && list.Count > 0)
                {
                    this.list = list;
                    this.list.ForEach(p =>
                    {
                        // A failure building one item is written to the console and skipped, so
                        // the remaining entries are still added.
                        try
                        {
                            if (Global.utype == UserType.teacher)
                            {
                                TeacherClassTableItem item = new TeacherClassTableItem(p);
                                ControlAdd(item);
                                itemTeacherList.Add(item);
                            }
                            else
                            {
                                StudentClassTableItem item = new StudentClassTableItem(p);
                                ControlAdd(item);
                                itemStudentList.Add(item);
                            }
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                        }
                    });
                    
                    // Applies the current window at once instead of waiting up to 3 seconds for
                    // the next tick.
                    updateEnterClassEnable();
                }
            }
        }

        /// <summary>
        /// Touches student rows only, so in teacher mode, where itemStudentList stays empty, this
        /// does nothing.
        /// </summary>
        public void MarkQingjiaState(bool flag)
        {
            for (int i = 0; i < itemStudentList.Count; i++)
            {
                itemStudentList[i].MarkQingjiaState = flag;
            }
        }

        private void updateEnterClassEnable()
        {
            // Example: with the default {30, 30}, every item receives UpdateEnterClassState(30,
            // 30).
            int before = timeConfig[0];
            int after = timeConfig[1];
            if (itemTeacherList.Count > 0)
            {
                itemTeacherList.ForEach(p => { p.UpdateEnterClassState(before, after); });
            }
            if (itemStudentList.Count > 0)
            {
                itemStudentList.ForEach(p => { p.UpdateEnterClassState(before, after); });
            }
        }

        private void initTimeConfig()
        {
            // Re-evaluates every 3 s (3*1000 ms) because the enter window depends on the current
            // time. With no SynchronizingObject set, Elapsed is raised on a thread-pool thread, so
            // the update is posted to the UI thread.
            timer = new System.Timers.Timer(3*1000);
            timer.AutoReset = true;
            timer.Elapsed += new System.Timers.ElapsedEventHandler((object s, ElapsedEventArgs e) =>
            {
                if (this.IsHandleCreated && !this.IsDisposed)
                {
                    this.BeginInvoke(new MethodInvoker(updateEnterClassEnable));
                }
            });
            timer.Start();

            // Runs the request off the UI thread. On success the returned array replaces
            // timeConfig and is used from the next tick on; any other result code keeps the
            // defaults.
            Task.Run(() => 
            {
                ProcessResult pr = Global.utype == UserType.teacher ? CtProcessManager.Instance.GetTeacherTimeConfig() : CtProcessManager.Instance.GetStudentTimeConfig();
                if (pr.Code == ResultCode.Sucess)
                {
                    // The cast expects AttachData to hold an int[] with at least two entries,
                    // because indexes 0 and 1 are read later.
                    timeConfig = (int[])pr.AttachData;
                }
            });
        }

        #region IUIMessageHandler 说明：激活下课处理
        /// <summary>
        /// Returns true only for FinishAckClass.
        /// </summary>
        public virtual bool IsInterestEvent(string eventname)
        {
            if (eventname == "FinishAckClass")
            {
                return true;
            }
            return false;
        }
        public virtual void HandleMessage(string eventname, object data = null, CallBackDlg callback = null)
        {
            if (eventname == "FinishAckClass")
            {
                // The data is expected to be an object array whose second element is the student
                // row to remove. If data is not an object array, datas is null and indexing it
                // throws.
                object[] datas = data as object[];
                StudentClassTableItem removeitem = datas[1] as StudentClassTableItem;
                // Invoke runs the removal on the UI thread and blocks the sender until it
                // completes; the row stays in itemStudentList.
                this.Invoke(new MethodInvoker(()=> 
                {
                    ControlRemove(removeitem);
                }));
            }
        }
        /// <summary>
        /// Uses this instance's hash code, so each list registers under its own name.
        /// </summary>
        public virtual string GetHandlerName()
        {
            return GetHashCode().ToString();
        }
        #endregion
    }
}
