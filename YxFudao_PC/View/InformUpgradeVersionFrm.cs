// Stands in for the missing InformUpgradeVersionFrm (written from its callers: the login, the
// timetable items and UserClassItemControl show it when the version check reports a new client;
// they set SetVersionInfo and the Update/Cancel/Ignore handlers).
using System;
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.ComponentV2.Common;

namespace YxFudao_PC.View
{
    /// <summary>
    /// "New version" dialog: the upgrade description with 立即升级 (UpdateHandle) and, when the
    /// upgrade is not forced, 暂不升级 (IgnoreHandle). The close box runs CancelHandle.
    /// </summary>
    public class InformUpgradeVersionFrm : BaseForm
    {
        public Action UpdateHandle;
        public Action IgnoreHandle;
        public Action CancelHandle;

        private readonly Label lblDesc = new Label();
        private readonly Button btnUpdate = new Button();
        private readonly Button btnIgnore = new Button();
        private bool isForce = false;

        public InformUpgradeVersionFrm()
        {
            this.Size = new Size(420, 260);
            this.BackColor = Color.White;
            this.EnabledShadow = true;
            this.ShowInTaskbar = false;

            Label lblTitle = new Label { Text = "发现新版本", Font = new Font("Microsoft YaHei UI", 16F, FontStyle.Bold, GraphicsUnit.Pixel), Location = new Point(24, 20), AutoSize = true };
            Button btnClose = new Button { Text = "×", Size = new Size(32, 32), Location = new Point(380, 4), FlatStyle = FlatStyle.Flat, Cursor = Cursors.Hand };
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.Click += (s, e) => Finish(CancelHandle, DialogResult.Cancel);

            lblDesc.Location = new Point(24, 56);
            lblDesc.Size = new Size(372, 120);
            lblDesc.Font = new Font("Microsoft YaHei UI", 14F, FontStyle.Regular, GraphicsUnit.Pixel);

            btnUpdate.Text = "立即升级";
            btnUpdate.Size = new Size(120, 36);
            btnUpdate.Location = new Point(276, 196);
            btnUpdate.FlatStyle = FlatStyle.Flat;
            btnUpdate.BackColor = Color.FromArgb(32, 151, 255);
            btnUpdate.ForeColor = Color.White;
            btnUpdate.Click += (s, e) => Finish(UpdateHandle, DialogResult.OK);

            btnIgnore.Text = "暂不升级";
            btnIgnore.Size = new Size(120, 36);
            btnIgnore.Location = new Point(144, 196);
            btnIgnore.FlatStyle = FlatStyle.Flat;
            btnIgnore.Click += (s, e) => Finish(IgnoreHandle, DialogResult.Ignore);

            this.Controls.Add(lblTitle);
            this.Controls.Add(btnClose);
            this.Controls.Add(lblDesc);
            this.Controls.Add(btnUpdate);
            this.Controls.Add(btnIgnore);
        }

        /// <summary>A forced upgrade cannot be ignored (the ignore button is hidden).</summary>
        public void SetVersionInfo(bool isForceUpgrade, string upgradeDesc)
        {
            isForce = isForceUpgrade;
            lblDesc.Text = upgradeDesc ?? "";
            btnIgnore.Visible = !isForce;
        }

        private void Finish(Action handle, DialogResult result)
        {
            this.DialogResult = result;
            this.Close();
            if (handle != null) handle();
        }
    }
}
