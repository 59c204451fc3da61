/*
 * Runs an upgrade window with a prompt panel, an "upgrading" panel holding the progress bar, and a
 * finish state with a restart button. Outside code supplies the work through upgradeAction and
 * restartAction, then reports back through OnUpgradeProcess, OnUpgradeFinish and onError. Those
 * callers may be on worker threads, so each report posts itself onto the UI thread with
 * BeginInvoke. isUpgrading blocks closing while an upgrade runs, and isRestartClick stops the
 * restart from firing twice.
 */
using System;
using System.Windows.Forms;
using YxFudao_PC.UtilityHelper;
using CCWin;

namespace YxFudao_PC.View
{
    public partial class FrmUpgrade : CCSkinMain
    {
        /// <summary>
        /// 立即升级的委托
        /// </summary>
        public Action upgradeAction;
        /// <summary>
        /// 重启的委托
        /// </summary>
        public Action restartAction;

        /// <summary>
        /// 是否在升级中
        /// </summary>
        bool isUpgrading = false;
        /// <summary>
        /// 重启按钮是否点击
        /// </summary>
        private bool isRestartClick = false;

        /// <summary>
        /// Replaces the designer's CenterParent with CenterScreen. It also hides the upgrading
        /// panel, so only the prompt panel shows at first.
        /// </summary>
        public FrmUpgrade()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            Mobile = CCWin.MobileStyle.Mobile;
            panel_upgrading.Visible = false;
            this.FormClosing += new FormClosingEventHandler(FrmUpdate_Closing);
        }

        private void FrmUpdate_Load(object sender, EventArgs e)
        {
            ColorChange();
        }

        private void FrmUpdate_Closing(object sender, FormClosingEventArgs e)
        {
        }
        /// <summary>
        /// 调用后立即升级
        /// </summary>
        public void UpgradeImmediately()
        {
            // Off the UI thread this posts itself and returns before any work is done. The queued
            // call then takes the same path as clicking the update button.
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    UpgradeImmediately();

                }));
            }
            else
            {
                bt_update_Click(null, null);
            }
        }

        private void bt_closeApp_Click(object sender, EventArgs e)
        {
            // isUpgrading is set only by the update click and cleared only in OnUpgradeFinish, so
            // closing stays blocked until a finish report arrives.
            if (isUpgrading)
            {
                FrmAlert newFrm = new FrmAlert(AlertType.Toast, "程序更新", "正在升级中，请耐心等候！", "", "");
                newFrm.Show();
            }
            else
            {
                this.Close();
            }
        }

        private void bt_update_Click(object sender, EventArgs e)
        {
            // The UI switches to the upgrading panel before upgradeAction runs. If the delegate is
            // null, the form still enters the upgrading state.
            isUpgrading = true;
            panel_upgrade.Visible = false;
            panel_upgrading.Visible = true;
            panel_upgrading.BringToFront();
            btn_restart.Visible = false;
            lbl_upgrading.Visible = true;
            panel_upgradeFinish.Visible = false;
            if (upgradeAction != null)
            {
                upgradeAction();
            }
        }

        private void bt_restart_Click(object sender, EventArgs e)
        {
            // Lets restartAction run once. onError clears the flag so the restart can be tried
            // again.
            if (isRestartClick) return;
            isRestartClick = true;

            if (restartAction != null)
            {
                restartAction();
            }
        }
        /// <summary>
        /// 更新进度改变，线程调用
        /// </summary>
        /// <param name="totalValue"></param>
        /// <param name="processValue"></param>
        public void OnUpgradeProcess(int totalValue, int processValue)
        {
            // Calls that arrive before the window handle exists are dropped, so no BeginInvoke is
            // attempted without a handle.
            if (!this.IsHandleCreated)
                return;	//跳过处理

            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    OnUpgradeProcess(totalValue, processValue);

                }));  
            }
            else
            {
                // The range is set again on every call, so the total may change between reports.
                // For example, totalValue 200 with processValue 50 fills a quarter of the bar.
                pB_updating.Minimum = 0;
                pB_updating.Maximum = totalValue;
                pB_updating.Value = processValue;
            }
        }

        /// <summary>
        /// 更新完成
        /// </summary>
        public void OnUpgradeFinish()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    OnUpgradeFinish();

                }));
            }
            else
            {
                // Clearing isUpgrading allows closing again. The "upgrading" label gives way to
                // the finish icon and the restart button.
                isUpgrading = false;
                lbl_upgrading.Visible = false;
                panel_upgradeFinish.Visible = true;
                btn_restart.Visible = true;
            }
        }
        public void onError(String errorDescription)
        {
            FrmAlert newFrm;

            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    onError(errorDescription);
                }));
            }
            else
            {
                // Only the restart guard is reset here, and isUpgrading is left unchanged.
                // ShowDialog blocks the UI thread until the alert is dismissed.
                isRestartClick = false;
                newFrm = new FrmAlert(AlertType.Yes, "程序更新", errorDescription, "", "");
                newFrm.ShowDialog();
            }
        }


        /// <summary>
        /// 根据不同类型显示不同UI （学生UI蓝色 老师UI天蓝）
        /// </summary>
        private void ColorChange()
        {
            // Only student and parent users get the theme colour. Other user types keep the fixed
            // blue set in InitializeComponent.
            if(Global.utype == YxFudao_PC.SynerelApi.UserType.student ||Global.utype == YxFudao_PC.SynerelApi.UserType.parent)
            {
                p_topBar.BackColor = UIThemeColor.MainUIColor;
                lbl_tip.BackColor = UIThemeColor.MainUIColor;
                bt_closeApp.BackColor = UIThemeColor.MainUIColor;
                bt_closeApp.FlatAppearance.MouseOverBackColor = UIThemeColor.MainUIColor;
                btn_update.BackColor = UIThemeColor.MainUIColor;
                btn_restart.BackColor = UIThemeColor.MainUIColor;
            }
        }

    }
}
