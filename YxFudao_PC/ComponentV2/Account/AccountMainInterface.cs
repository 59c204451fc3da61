// Stands in for the missing AccountMainInterface (the student's "账户" tab of MainForm, written
// from its caller and its neighbours: AccountTitle draws the balances, FudaoBeApi's
// /v1/payments/assets-brief gives them).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.ComponentV2.Account
{
    /// <summary>
    /// My account: one button per balance (periods, fees, study beans, credits) over an
    /// AccountTitle that shows the chosen one. The balances are fetched when the tab is shown.
    /// </summary>
    public class AccountMainInterface : UserControl
    {
        private readonly AccountTitle title = new AccountTitle();
        private readonly FlowLayoutPanel tabBar = new FlowLayoutPanel();
        private readonly List<Button> tabButtons = new List<Button>();
        private static readonly string[] TabNames = { "课时", "学费", "学豆", "学分" };

        public AccountMainInterface()
        {
            this.BackColor = Color.White;
            tabBar.Dock = DockStyle.Top;
            tabBar.Height = 48;
            tabBar.Padding = new Padding(20, 8, 0, 0);
            for (int i = 0; i < TabNames.Length; i++)
            {
                int tab = i;
                Button btn = new Button();
                btn.Text = TabNames[i];
                btn.FlatStyle = FlatStyle.Flat;
                btn.FlatAppearance.BorderSize = 0;
                btn.Size = new Size(90, 32);
                btn.Cursor = Cursors.Hand;
                btn.Click += (s, e) => SelectTab(tab);
                tabButtons.Add(btn);
                tabBar.Controls.Add(btn);
            }
            title.Dock = DockStyle.Top;
            title.Height = 200;
            this.Controls.Add(title);
            this.Controls.Add(tabBar);
            SelectTab(0);
        }

        private void SelectTab(int tab)
        {
            title.TabType = tab;
            for (int i = 0; i < tabButtons.Count; i++)
            {
                tabButtons[i].ForeColor = i == tab ? Color.FromArgb(255, 77, 44) : Color.FromArgb(102, 102, 102);
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                RefreshData();
            }
        }

        /// <summary>Fetches the balances and shows them.</summary>
        public void RefreshData()
        {
            Task.Run(() =>
            {
                HttpResponseResult result = FudaoBeApi.GetStuPaymentsAssetsBrief();
                PaymentsAssetsBrief brief = result.finaleObj as PaymentsAssetsBrief;
                if (result.CurrentErrorType != ErrorCode.SUCCESS || brief == null || this.IsDisposed || !this.IsHandleCreated)
                {
                    return;
                }
                this.BeginInvoke(new MethodInvoker(() => ShowBrief(brief)));
            });
        }

        private void ShowBrief(PaymentsAssetsBrief brief)
        {
            // Package periods by level: 1 basic, 2 advanced, 3 VIP.
            int[] value = new int[4];
            int[] freeze = new int[4];
            if (brief.standardClassPackagePeriod != null)
            {
                foreach (stustandardClassPackagePeriod p in brief.standardClassPackagePeriod)
                {
                    if (p.level >= 1 && p.level <= 3)
                    {
                        value[p.level] += p.value;
                        freeze[p.level] += p.freezeValue;
                    }
                }
            }
            title.SetPeriodsRecords(brief.remainValue, value[1], freeze[1], value[2], freeze[2], value[3], freeze[3],
                brief.otherRemainPeriod, brief.freezeOtherRemainPeriod);
            // The fee is kept in fen; the balance is shown in yuan.
            title.SetFeesReaminValue(brief.fee / 100f);
            title.SetStudyBeansRemainValue(brief.studyBean);
            title.SetCreditRemainValue(brief.credit);
        }
    }
}
