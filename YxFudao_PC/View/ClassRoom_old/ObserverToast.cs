/*
 * Queues classroom enter and leave notices for staff roles and shows them one at a time in a small
 * toast paired with a shadow form. OnObserverChanged filters and clones incoming entries into a
 * shared queue and starts consumption if nothing is on display. consumeObserverAction shows the
 * head entry and arms a one-shot 2000 ms timer. Its Elapsed handler runs on a timer thread, drops
 * that entry and then either shows the next or hides both forms. UI updates go back to the UI
 * thread through Invoke. SetFormShadow must run before any entry arrives, since showing and
 * resizing touch the shadow form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using YxFudao_PC.UtilityHelper;
using FenvaTix.Core.CoreApi;
using YxFudao_PC.View.ClassRoom_new;

namespace YxFudao_PC.View.ClassRoom_old
{
    public class ObserverToast : Form
    {
        private ClassToastShadow formShadow;
        /// <summary>
        /// One-shot timer (AutoReset false in the constructor): each elapse ends one entry's
        /// display, and consumeObserverAction arms it again for the next.
        /// </summary>
        private System.Timers.Timer stayTimer = new System.Timers.Timer();
        /// <summary>
        /// Set after a leave notice for that role is shown; from then on every notice for that role
        /// is skipped, and nothing here clears it.
        /// </summary>
        private bool isRolePlannerShowed;
        private bool isRoleConsultanShowed;
        private int remainInterval = 2000;
        /// <summary>
        /// True while an entry is on display; keeps OnObserverChanged from restarting consumption
        /// while the timer chain runs.
        /// </summary>
        private bool isTiming = false;
        /// <summary>
        /// Pending entries in arrival order, whose head is the one on display; also used as the
        /// lock object for adds and removes.
        /// </summary>
        private List<ObserverAction> waitForHandleList = new List<ObserverAction>();
        /// <summary>
        /// Name of the entry on display, used by the timer handler to find and drop it.
        /// </summary>
        private string curShowName = string.Empty;
        /// <summary>
        /// Intended visibility; both VisibleChanged handlers re-hide the forms whenever this is
        /// false.
        /// </summary>
        private bool isFormVisible = false;
        private Action onSizeChangeHandle = null;
        private Panel panel_icon;
        private Panel panel_labelHint;
        private Label lbl_roleType;
        private Label lbl_action;
        private Label lbl_name;
        private IContainer components = null;

        public ObserverToast()
        {
            InitializeComponent();
            stayTimer = new System.Timers.Timer();
            stayTimer.AutoReset = false;
            stayTimer.Interval = remainInterval;
            stayTimer.Elapsed += new ElapsedEventHandler(stayTimer_Elapsed);
        }

        /// <summary>
        /// Makes the shadow own this form and passes it this form's current size and location, so
        /// call it after this form is sized and placed.
        /// </summary>
        public void SetFormShadow(ClassToastShadow shadow)
        {
            this.formShadow = shadow;
            this.Owner = formShadow;
            formShadow.SetToastInfo(this.Size, this.Location, ToastShadowMode.HalfRoundMode);
            formShadow.VisibleChanged += new EventHandler(ObserverToastShadow_VisibleChanged);
        }

        public void OnObserverChanged(List<ObserverAction> observerList)
        {
            if (observerList == null || observerList.Count <= 0)
            {
                return;
            }

            // Edits the caller's own list, not a copy: drops unnamed entries ("未知"), media
            // service, students, teachers and parents.
            observerList.RemoveAll(p => p.Name == "未知" || p.RoleType == AppUserType.MediaSevice);
            observerList.RemoveAll(p => p.RoleType == AppUserType.Student || p.RoleType == AppUserType.Teacher || p.RoleType == AppUserType.Parent);

            // Clones so later changes to the caller's objects cannot alter queued entries.
            lock (waitForHandleList)
            {
                foreach (var item in observerList)
                {
                    waitForHandleList.Add(item.Clone());
                }
            }

            if (waitForHandleList == null || waitForHandleList.Count <= 0)
            {
                return;
            }

            if (!isTiming)
            {
                isTiming = true;
                consumeObserverAction();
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

            if (formShadow != null)
            {
                formShadow.Close();
            }

            this.Close();
        }

        public void SetSizeChangeHandle(Action callback)
        {
            this.onSizeChangeHandle = callback;
        }

        #region 私有方法
        /// <summary>
        /// On an empty queue the first check hides but falls through; Find returns null, Remove
        /// does nothing, and the second check returns.
        /// </summary>
        private void stayTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (waitForHandleList == null || waitForHandleList.Count <= 0)
            {
                showToast(false);
                isTiming = false;
            }

            lock (waitForHandleList)
            {
                // The head was the entry shown, so the first name match removes it.
                waitForHandleList.Remove(waitForHandleList.Find(p => p.Name == curShowName));
            }

            if (waitForHandleList == null || waitForHandleList.Count <= 0)
            {
                showToast(false);
                isTiming = false;
                return;
            }

            consumeObserverAction();
        }

        /// <summary>
        /// Calls from the timer thread re-enter this method on the UI thread via Invoke.
        /// </summary>
        private void showObserverActionHint(AppUserType roleType, string nameStr, bool isEnter)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker methodInvokerDelegate = delegate ()
                {
                    showObserverActionHint(roleType, nameStr, isEnter);
                };
                this.Invoke(methodInvokerDelegate);
            }
            else
            {
                // A skipped notice still keeps its entry and its 2000 ms slot in the queue, while
                // the toast keeps its previous text.
                if (roleType == AppUserType.Consultan && isRoleConsultanShowed)
                {
                    return;
                }
                if (roleType == AppUserType.Planner && isRolePlannerShowed)
                {
                    return;
                }

                lbl_roleType.Text = roleType.GetDescription(true);
                lbl_name.Text = nameStr;
                lbl_action.Text = isEnter ? "进入课堂" : "离开课堂";

                showToast(true);

                if (roleType == AppUserType.Planner && !isEnter)
                {
                    isRolePlannerShowed = true;
                }
                if (roleType == AppUserType.Consultan && !isEnter)
                {
                    isRoleConsultanShowed = true;
                }

                // Width is the name's rendered width plus a fixed 140; a 40 px name gives a 180 px
                // toast, copied to the shadow.
                var size = TextRenderer.MeasureText(nameStr, lbl_name.Font, new Size(0, 0));
                this.Width = size.Width + 140;
                this.formShadow.Width = this.Width;

                if (onSizeChangeHandle != null)
                {
                    onSizeChangeHandle();
                }
            }
        }

        /// <summary>
        /// Reads the head without removing it, since removal happens on elapse; the queue must not
        /// be empty.
        /// </summary>
        private void consumeObserverAction()
        {
            this.curShowName = this.waitForHandleList.First().Name;
            showObserverActionHint(this.waitForHandleList.First().RoleType, this.waitForHandleList.First().Name, this.waitForHandleList.First().IsEnter);

            stayTimer.Enabled = true;
            stayTimer.Start();
            isTiming = true;
        }

        /// <summary>
        /// Sets isFormVisible before Visible so the VisibleChanged handlers see the new intent.
        /// </summary>
        private void showToast(bool isVisible)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker methodInvokerDelegate = delegate ()
                {
                    showToast(isVisible);
                };
                this.Invoke(methodInvokerDelegate);
            }
            else
            {
                isFormVisible = isVisible;
                this.Visible = isVisible;
                this.formShadow.Visible = isVisible;
            }
        }

        private void ObserverToast_VisibleChanged(object sender, EventArgs e)
        {
            if (!isFormVisible)
            {
                showToast(false);
            }
        }

        private void ObserverToastShadow_VisibleChanged(object sender, EventArgs e)
        {
            if (!isFormVisible)
            {
                showToast(false);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_icon = new System.Windows.Forms.Panel();
            this.panel_labelHint = new System.Windows.Forms.Panel();
            this.lbl_action = new System.Windows.Forms.Label();
            this.lbl_name = new System.Windows.Forms.Label();
            this.lbl_roleType = new System.Windows.Forms.Label();
            this.panel_labelHint.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_icon
            // 
            this.panel_icon.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel_icon.BackColor = System.Drawing.Color.Transparent;
            this.panel_icon.BackgroundImage = global::YxFudao_PC.Properties.Resources.monitor_icon_tixing;
            this.panel_icon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_icon.Location = new System.Drawing.Point(13, 12);
            this.panel_icon.Name = "panel_icon";
            this.panel_icon.Size = new System.Drawing.Size(16, 16);
            this.panel_icon.TabIndex = 0;
            // 
            // panel_labelHint
            // 
            this.panel_labelHint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_labelHint.BackColor = System.Drawing.Color.Transparent;
            this.panel_labelHint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_labelHint.Controls.Add(this.lbl_action);
            this.panel_labelHint.Controls.Add(this.lbl_name);
            this.panel_labelHint.Controls.Add(this.lbl_roleType);
            this.panel_labelHint.Location = new System.Drawing.Point(29, 0);
            this.panel_labelHint.Name = "panel_labelHint";
            this.panel_labelHint.Size = new System.Drawing.Size(162, 40);
            this.panel_labelHint.TabIndex = 1;
            // 
            // lbl_action
            // 
            this.lbl_action.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_action.AutoSize = true;
            this.lbl_action.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_action.ForeColor = System.Drawing.Color.White;
            this.lbl_action.Location = new System.Drawing.Point(96, 10);
            this.lbl_action.Name = "lbl_action";
            this.lbl_action.Size = new System.Drawing.Size(65, 20);
            this.lbl_action.TabIndex = 2;
            this.lbl_action.Text = "进入课堂";
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_name.ForeColor = System.Drawing.Color.FromArgb(255, 186, 29);
            this.lbl_name.Location = new System.Drawing.Point(49, 10);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(51, 20);
            this.lbl_name.TabIndex = 1;
            this.lbl_name.Text = "张三";
            // 
            // lbl_roleType
            // 
            this.lbl_roleType.AutoSize = true;
            this.lbl_roleType.BackColor = System.Drawing.Color.Transparent;
            this.lbl_roleType.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_roleType.ForeColor = System.Drawing.Color.White;
            this.lbl_roleType.Location = new System.Drawing.Point(3, 10);
            this.lbl_roleType.Name = "lbl_roleType";
            this.lbl_roleType.Size = new System.Drawing.Size(51, 20);
            this.lbl_roleType.TabIndex = 0;
            this.lbl_roleType.Text = "咨询师";
            // 
            // ObserverToast
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(193, 40);
            this.ControlBox = false;
            this.Controls.Add(this.panel_labelHint);
            this.Controls.Add(this.panel_icon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ObserverToast";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ObserverToast";
            this.TransparencyKey = System.Drawing.Color.DarkGray;
            this.VisibleChanged += new System.EventHandler(this.ObserverToast_VisibleChanged);
            this.panel_labelHint.ResumeLayout(false);
            this.panel_labelHint.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }

    /// <summary>
    /// One notice: the person's name and role, and whether they entered (true) or left (false).
    /// </summary>
    public class ObserverAction
    {
        public AppUserType RoleType;
        public string Name;
        public bool IsEnter;

        public ObserverAction()
        {

        }

        public ObserverAction(AppUserType roleType, string name, bool isEnter)
        {
            this.RoleType = roleType;
            this.Name = name;
            this.IsEnter = isEnter;
        }

        /// <summary>
        /// Field-by-field copy, so the queue holds its own object.
        /// </summary>
        public ObserverAction Clone()
        {
            var target = new ObserverAction();
            target.RoleType = this.RoleType;
            target.Name = this.Name;
            target.IsEnter = this.IsEnter;
            return target;
        }
    }
}
