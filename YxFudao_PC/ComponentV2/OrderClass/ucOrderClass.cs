/*
 * Hosts the student's class-booking flow as three child views stacked over the same area: a
 * teacher picker, a time picker and a rules view, switched by toggling Visible. Choosing a teacher
 * hides the picker and hands the whole teacher list plus the chosen relationship to the time
 * picker. Reset returns to the teacher step and reloads both views. The control also registers
 * with the UI message dispatcher, so an "AllRefresh" message carrying the order-class constant
 * reloads whichever step is showing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TalveLix.Component;

namespace YxFudao_PC.ComponentV2.OrderClass
{
    public partial class ucOrderClass : UserControl, IUIMessageHandler
    {
        /// <summary>
        /// 预约助教
        /// </summary>
        public ucOrderClass()
        {
            InitializeComponent();

            // The teacher picker raises this with the chosen RelationshipInfo as sender, which
            // selectTeacherHandle depends on.
            orderClassTeacherSelecter.OnSelectTeacherEvent += new EventHandler(selectTeacherHandle);
            orderClassTimeSelecter.OnRuleFrmShowEvent += new EventHandler(ShowRuleHandle);

            // Registers this instance so the dispatcher can route "AllRefresh" messages to
            // IsInterestEvent and HandleMessage below.
            TalveLix.Component.UIMessageDisptcher.Instance.RegisterMessageHandler(this);

            // Mono lays out a child that was hidden while this control grew from stale anchor
            // distances (the time selector came out larger than the tab, its buttons off screen).
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                orderClassTimeSelecter.Dock = DockStyle.Fill;
                ucOrderClassRule1.Dock = DockStyle.Fill;
            }
        }
        /// <summary>
        /// 选择老师后进入约课时间选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectTeacherHandle(object sender, EventArgs e)
        {
            orderClassTeacherSelecter.Visible = false;
            orderClassTimeSelecter.Visible = true;

            // The cast gives null when sender is not a RelationshipInfo; the time picker still
            // receives the full teacher list.
            YxFudao_PC.SynerelApi.RelationshipInfo relationship = sender as YxFudao_PC.SynerelApi.RelationshipInfo;
            orderClassTimeSelecter.RefreshData(orderClassTeacherSelecter.Teacherlist, relationship);
        }
        /// <summary>
        /// 刷新界面数据
        /// </summary>
        public void Reset()
        {
            orderClassTeacherSelecter.Visible = true;
            orderClassTeacherSelecter.Reset();

            orderClassTimeSelecter.Visible = false;
            orderClassTimeSelecter.Reset(true);
        }

        public void ShowRuleHandle(object sender, EventArgs e)
        {
            ucOrderClassRule1.Visible = true;
            // All three children share the same bounds, so BringToFront is needed to draw the
            // rules view above whichever step is visible.
            ucOrderClassRule1.BringToFront();
        }

        #region IUIMessageHandler
        public virtual bool IsInterestEvent(string eventname)
        {
            if (eventname == "AllRefresh")
            {
                return true;
            }
            return false;
        }

        public virtual void HandleMessage(string eventname, object data = null, CallBackDlg callback = null)
        {
            if (eventname == "AllRefresh")
            {
                // Reloads only when data's text equals the order-class constant, and only the step
                // that is visible; if neither picker is visible nothing reloads.
                if (data != null && data.ToString() == YxFudao_PC.ProcessV2.Common.Constants.StudentOrderClass)
                {
                    if (orderClassTeacherSelecter.Visible)
                    {
                        orderClassTeacherSelecter.Reset();
                    }
                    else if (orderClassTimeSelecter.Visible)
                    {
                        orderClassTimeSelecter.Reset(true);
                    }
                }
            }
        }
        public virtual string GetHandlerName()
        {
            // The instance's hash code serves as its name with the dispatcher.
            return this.GetHashCode().ToString();
        }
        #endregion
    }
}
