/*
 * Shows a calendar above a panel that lists the selected day's classes, or a no-classes hint when
 * that day has none. Picking a day raises the calendar's event, which updates the date and count
 * labels, swaps the list and hint panels, refreshes the order list and leaves leave-marking mode.
 * The leave label switches the order list in and out of that marking mode. The control registers
 * with the UI message dispatcher when it is built, and calls that arrive off the UI thread are
 * re-run on it through Invoke.
 */
using System;
using System.Windows.Forms;
using YxFudao_PC.Component;
using TalveLix.Component;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.ProcessV2.Common;

namespace YxFudao_PC.ComponentV2.ClassTable
{
    public partial class ucClassTable : UserControl, IUIMessageHandler
    {
        /// <summary>
        /// Last day shown. It is compared by reference, so raising the event again with the same
        /// day object skips the refresh.
        /// </summary>
        private dayInfo2 selectDay = null;

        /// <summary>
        /// 日历控件
        /// </summary>
        public ucCalendar2 Calendar
        {
            get { return calendar; }
        }

        public ucClassTable()
        {
            this.InitializeComponent();

            if (Global.utype == SynerelApi.UserType.teacher)
            {
                noDataHint.Message = "您今天没有课程哦";
            }
            else
            {
                noDataHint.Message = "你今天没有课程哦,快去约课吧";
            }
            calendar.SelectDayChangeEvent += calendar_SelectDayChangeEvent;
            // Resets the calendar without a loading indicator. For non-teachers this also shows
            // the leave label, which starts hidden, so teachers never see it.
            this.Reset(false);

            // Registers for dispatcher messages. IsInterestEvent filters which messages reach
            // HandleMessage.
            UIMessageDisptcher.Instance.RegisterMessageHandler(this);
        }

        private void ucClassTable_Load(object sender, EventArgs e)
        {
            if (Global.utype == SynerelApi.UserType.teacher)
            {
                lblClassDate.ForeColor = System.Drawing.Color.FromArgb(65, 80, 129);
                lblTotalClassCount.ForeColor = System.Drawing.Color.FromArgb(65, 80, 129);
            }
            else
            {
                lblClassDate.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
                lblTotalClassCount.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            }
        }

        // 重设日期
        private void Reset(bool showloading = true)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks until the UI thread has run the same call again.
                this.Invoke(new MethodInvoker(delegate
                {
                    Reset(showloading);
                }));
            }
            else
            {
                calendar.Reset(showloading);

                if (Global.utype != SynerelApi.UserType.teacher)
                {
                    lblCancel.Visible = true;
                }
            }
        }

        // 选择日期变化了
        private void calendar_SelectDayChangeEvent(dayInfo2 info)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    calendar_SelectDayChangeEvent(info);
                }));
            }
            else
            {
                if (selectDay != info)
                {
                    selectDay = info;

                    lblTotalClassCount.Text = "共" + info.OrderList.Count + "节课";
                    // D2 pads to two digits, so month 8 and day 3 give "08月03日".
                    lblClassDate.Text = info.Month.ToString("D2") + "月" + info.Day.ToString("D2") + "日";

                    // A day with no orders hides the class list and shows the no-classes hint in
                    // its place.
                    if (selectDay.OrderList.Count > 0)
                    {
                        pnlClassList.Visible = true;
                        pnl_noDataHint.Visible = false;
                    }
                    else
                    {
                        pnlClassList.Visible = false;
                        pnl_noDataHint.Visible = true;
                    }

                    ucOrderList.RefreshData(selectDay.OrderList);

                    // Changing the day always leaves leave-marking mode.
                    markQingjiaState(false);
                }
            }
        }

        private void lblCancel_Click(object sender, EventArgs e)
        {
            // The label text holds the mode. "请假" means marking is off, so a click turns it on;
            // "完成" turns it off.
            if (lblCancel.Text == "请假")
            {
                markQingjiaState(true);
            }
            else
            {
                markQingjiaState(false);
            }
        }

        // 没课时提示页面大小变化
        private void pnl_noDataHint_SizeChanged(object sender, EventArgs e)
        {
            // Centres the hint when the panel is tall enough. Otherwise it is pinned near the top
            // and centred only across: with a 204-high panel and a 261-high hint, x is (901-895)/2
            // = 3 and y is 1.
            if (pnl_noDataHint.Height > noDataHint.Height)
            {
                noDataHint.Location = new System.Drawing.Point((pnl_noDataHint.Width - noDataHint.Width) / 2, (pnl_noDataHint.Height - noDataHint.Height) / 2);
            }
            else
            {
                noDataHint.Location = new System.Drawing.Point((pnl_noDataHint.Width - noDataHint.Width) / 2, 1);
            }
        }

        private void markQingjiaState(bool state)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    markQingjiaState(state);
                }));
            }
            else
            {
                // true sets the label to "完成" and puts the order list into marking mode; false
                // reverses both.
                if (state)
                {
                    lblCancel.Text = "完成";
                    ucOrderList.MarkQingjiaState(true);
                }
                else
                {
                    lblCancel.Text = "请假";
                    ucOrderList.MarkQingjiaState(false);
                }
            }
        }

        #region IUIMessageHandler 接口实现
        public bool IsInterestEvent(string eventname)
        {
            if (eventname == "FinishCancelClass" || // 课程取消成功
                eventname == "FinishAckClass" || eventname == "AllRefresh")
                return true;
            else
                return false;
        }

        public void HandleMessage(string eventname, object data = null, CallBackDlg callback = null)
        {
            if (eventname == "FinishCancelClass" || eventname == "FinishAckClass")
                markQingjiaState(false);
            else if (eventname == "AllRefresh")
            {
                // For AllRefresh, data names the refreshed table. Only the student or teacher
                // class table triggers a reset, and that reset shows loading.
                if (data.ToString() == Constants.StudentClassTable || data.ToString() == Constants.TeacherClassTable)
                {
                    this.Reset();
                }
            }
        }

        public string GetHandlerName()
        {
            // Each instance's name is its hash code.
            return this.GetHashCode().ToString();
        }
        #endregion
    }
}
