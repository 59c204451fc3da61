/*
 * Queues enter and leave notices for observers and shows them one at a time in a borderless toast
 * owned by a ClassToastShadow form. OnObserverChanged filters the incoming actions, appends clones
 * to waitForHandleList and, if no cycle is running, calls consumeObserverAction. That method
 * displays the list head and starts a one-shot timer. When the timer elapses, the head is removed
 * and the next entry is shown, or the toast is hidden once the list is empty. isFormVisible
 * records the intended visibility so the VisibleChanged handlers can hide either form again.
 * SetFormShadow must be called before any notice is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using FenvaTix.Core;
using CoreApi = FenvaTix.Core.CoreApi;
using YxFudao_PC.UtilityHelper;
using System.Timers;

namespace YxFudao_PC.View.ClassRoom_new
{
    public partial class ObserverToast : Form
    {
        private System.Timers.Timer stayTimer = new System.Timers.Timer();
        private int remainInterval = 2000;
        /// <summary>
        /// True while a display cycle runs, so that a new batch does not restart the cycle.
        /// </summary>
        private bool isTiming = false;
        private List<ObserverAction> waitForHandleList = new List<ObserverAction>();
        private string curShowName = string.Empty;
        private ClassToastShadow formShadow;

        /// <summary>
        /// Each flag is set once a leave notice for that role has been shown, and after that every
        /// notice of that role is skipped; nothing here resets the flags.
        /// </summary>
        private bool isRolePlannerShowed = false;
        private bool isRoleConsultanShowed = false;
        private bool isFormVisible = false;

        private Action onSizeChangeHandle = null;

        public ObserverToast()
        {
            InitializeComponent();
            this.stayTimer = new System.Timers.Timer();
            // One-shot timing keeps each notice up for about remainInterval (2000 ms) before the
            // next, so three queued notices take roughly 6 s before the toast hides.
            this.stayTimer.AutoReset = false;
            this.stayTimer.Interval = this.remainInterval;
            // System.Timers.Timer raises Elapsed on a thread-pool thread, which is why the display
            // methods marshal to the UI thread with Invoke.
            this.stayTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.stayTimer_Elapsed);
        }

        public void SetFormShadow(ClassToastShadow shadow)
        {
            this.formShadow = shadow;
            this.Owner = this.formShadow;
            this.formShadow.SetToastInfo(this.Size, this.Location, ToastShadowMode.HalfRoundMode);
            this.formShadow.VisibleChanged += new EventHandler(ObserverToastShadow_VisibleChanged);
        }

        public void OnObserverChanged(List<ObserverAction> observerList)
        {
            if (observerList == null || observerList.Count <= 0)
            {
                return;
            }
            // RemoveAll edits the caller's list in place. Entries named 未知 and media-service,
            // student, teacher and parent roles never reach the queue.
            observerList.RemoveAll(p => p.Name == "未知" || p.RoleType == CoreApi.AppUserType.MediaSevice);
            observerList.RemoveAll(p => p.RoleType == CoreApi.AppUserType.Student || p.RoleType == CoreApi.AppUserType.Teacher || p.RoleType == CoreApi.AppUserType.Parent);

            lock (this.waitForHandleList)
            {
                foreach (ObserverAction obj in observerList)
                {
                    // Clones are queued so that later changes to the caller's objects do not alter
                    // pending notices.
                    this.waitForHandleList.Add(obj.Clone());
                }
            }
            if (this.waitForHandleList == null || this.waitForHandleList.Count <= 0)
            {
                return;
            }
            if (!this.isTiming)
            {
                this.isTiming = true;
                this.consumeObserverAction();               
            }
        }

        public void CloseAll()
        {
            if (stayTimer != null)
            {
                stayTimer.Enabled = false;
                stayTimer.Stop();
                stayTimer.Dispose();
            }
            if (this.formShadow != null)
            {
                this.formShadow.Close();
            }
            this.Close();
        }

        public void SetSizeChangeHandle(Action callback)
        {
            this.onSizeChangeHandle = callback;
        }
        
        private void stayTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (this.waitForHandleList == null || this.waitForHandleList.Count <= 0)
            {
                this.showToast(false);
                this.isTiming = false;
            }
            lock (this.waitForHandleList)
            {
                // The shown entry is the list head and Find returns the first name match, so this
                // removes the head even when several entries share the name.
                this.waitForHandleList.Remove(this.waitForHandleList.Find(p => p.Name == this.curShowName));
            }
            if (this.waitForHandleList == null || this.waitForHandleList.Count <= 0)
            {
                this.showToast(false);
                this.isTiming = false;
            }
            else
            {
                this.consumeObserverAction();
            }
        }

        private void showObserverActionHint(CoreApi.AppUserType roleType, string nameStr, bool isEnter)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.showObserverActionHint(roleType, nameStr, isEnter);
                }));
            }
            else
            {
                //非当前班级的规划师和咨询师（班级内只允许上、下线一个咨询师和一个规划师）
                if (roleType == CoreApi.AppUserType.Consultan && this.isRoleConsultanShowed)
                {
                    // Returning here leaves the previous content on screen, but
                    // consumeObserverAction still starts the timer, so the skipped entry is
                    // dropped after the interval.
                    return;
                }
                if (roleType == CoreApi.AppUserType.Planner && this.isRolePlannerShowed)
                {
                    return;
                }
                this.lbl_roleType.Text = EnumHelper.GetDescription(roleType, true);
                this.lbl_name.Text = nameStr;
                this.lbl_action.Text = isEnter ? "进入课堂" : "离开课堂";
                this.showToast(true);
                if (roleType == CoreApi.AppUserType.Planner && !isEnter)
                {
                    this.isRolePlannerShowed = true;
                }
                if (roleType == CoreApi.AppUserType.Consultan && !isEnter)
                {
                    this.isRoleConsultanShowed = true;
                }
                //动态设置当前的宽度
                Size textSize = TextRenderer.MeasureText(nameStr, this.lbl_name.Font, new Size(0, 0));
                // The width is the measured name plus 140 px for the icon, role and action labels,
                // so a name measuring 42 px gives 182. The shadow width is matched, and the
                // callback lets the owner reposition the form.
                this.Width = textSize.Width + 140;
                this.formShadow.Width = this.Width;
                if (this.onSizeChangeHandle != null)
                {
                    this.onSizeChangeHandle();
                }
            }
        }
        
        private void consumeObserverAction()
        {
            // Requires a non-empty list; the head stays queued until stayTimer_Elapsed removes it.
            this.curShowName = waitForHandleList.First().Name;
            this.showObserverActionHint(waitForHandleList.First().RoleType, waitForHandleList.First().Name, waitForHandleList.First().IsEnter);
            this.stayTimer.Enabled = true;
            this.stayTimer.Start();
            this.isTiming = true;
        }
                
        private void showToast(bool isVisible)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.showToast(isVisible);
                }));
            }
            else
            {
                // Recorded before Visible changes so that the VisibleChanged handlers see the new
                // intent.
                this.isFormVisible = isVisible;
                this.Visible = isVisible;
                this.formShadow.Visible = isVisible;
            }
        }

        private void ObserverToast_VisibleChanged(object sender, EventArgs e)
        {
            //动态设置可见显示内容
            if (!this.isFormVisible)
            {
                // Hides both forms again if this one becomes visible while the intended state is
                // hidden.
                this.showToast(false);
            }
        }

        private void ObserverToastShadow_VisibleChanged(object sender, EventArgs e)
        {
            //动态设置可见显示内容
            if (!this.isFormVisible)
            {
                this.showToast(false);
            }
        }
    }
}
