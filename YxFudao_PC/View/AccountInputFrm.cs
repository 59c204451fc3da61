/*
 * A modal login dialog that collects an account and password and checks them through
 * UtilityHelper.CheckAutoUpdateBll.LoginFudaoUpdate before letting the caller continue. OK trims
 * both fields into loginparam and makes the check; a failure shows a toast with the returned
 * reason and leaves the dialog open for another try. Success or Cancel set DialogResult, which
 * closes the form and returns that result to ShowDialog.
 */
namespace YxFudao_PC.View {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class AccountInputFrm : CCWin.CCSkinMain {

        /// <summary>
        /// Refilled with the trimmed account and password on each OK click, so after ShowDialog
        /// returns OK the caller can read the credentials that passed the check.
        /// </summary>
        public UtilityHelper.LoginFudaoUpdateParam loginparam
            = new UtilityHelper.LoginFudaoUpdateParam();

        private CCWin.SkinControl.SkinWaterTextBox tb_account;
        private CCWin.SkinControl.SkinWaterTextBox tb_password;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private CCWin.SkinControl.SkinButton cbt_cancel;
        private CCWin.SkinControl.SkinButton cbt_ok;
        private System.ComponentModel.IContainer components = null;


        public AccountInputFrm() {
            this.InitializeComponent();
            this.Icon = YxFudao_PC.Properties.Resources.好分数辅导logo;
            this.CenterToScreen();
        }
        private void cbt_ok_Click(object sender, EventArgs e) {
            loginparam.userName = tb_account.Text.Trim();
            loginparam.password = tb_password.Text.Trim();

            string reason = "";
            // reason starts empty and is passed by ref so the check can supply the message shown
            // in the failure toast.
            bool b = UtilityHelper.CheckAutoUpdateBll.LoginFudaoUpdate(loginparam, ref reason);
            if (!b) {
                FrmAlert alert = new FrmAlert(AlertType.Toast, "登录失败", reason, "", "");
                alert.ShowDialog();
            } else {
                // Only the success path sets DialogResult; on a modal form this closes it, while a
                // failed check leaves the form open.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void cbt_cancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tb_account = new CCWin.SkinControl.SkinWaterTextBox();
            this.tb_password = new CCWin.SkinControl.SkinWaterTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbt_cancel = new CCWin.SkinControl.SkinButton();
            this.cbt_ok = new CCWin.SkinControl.SkinButton();
            this.SuspendLayout();
            // 
            // tb_account
            // 
            this.tb_account.Location = new System.Drawing.Point(75, 41);
            this.tb_account.Name = "tb_account";
            this.tb_account.Size = new System.Drawing.Size(174, 21);
            this.tb_account.TabIndex = 0;
            this.tb_account.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.tb_account.WaterText = "";
            // 
            // tb_password
            // 
            this.tb_password.Location = new System.Drawing.Point(75, 79);
            this.tb_password.Name = "tb_password";
            this.tb_password.PasswordChar = '*';
            this.tb_password.Size = new System.Drawing.Size(174, 21);
            this.tb_password.TabIndex = 1;
            this.tb_password.UseSystemPasswordChar = true;
            this.tb_password.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.tb_password.WaterText = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "密码";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "账号";
            // 
            // cbt_cancel
            // 
            this.cbt_cancel.AutoSize = true;
            this.cbt_cancel.BackColor = System.Drawing.Color.Transparent;
            this.cbt_cancel.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.cbt_cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.cbt_cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbt_cancel.DownBack = null;
            this.cbt_cancel.FadeGlow = false;
            this.cbt_cancel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbt_cancel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.cbt_cancel.GlowColor = System.Drawing.Color.Transparent;
            this.cbt_cancel.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.cbt_cancel.IsDrawGlass = false;
            this.cbt_cancel.Location = new System.Drawing.Point(185, 124);
            this.cbt_cancel.MouseBack = null;
            this.cbt_cancel.Name = "cbt_cancel";
            this.cbt_cancel.NormlBack = null;
            this.cbt_cancel.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.cbt_cancel.Size = new System.Drawing.Size(64, 34);
            this.cbt_cancel.TabIndex = 4;
            this.cbt_cancel.Text = "取消";
            this.cbt_cancel.UseVisualStyleBackColor = false;
            this.cbt_cancel.Click += new System.EventHandler(this.cbt_cancel_Click);
            // 
            // cbt_ok
            // 
            this.cbt_ok.AutoSize = true;
            this.cbt_ok.BackColor = System.Drawing.Color.Transparent;
            this.cbt_ok.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.cbt_ok.BorderColor = System.Drawing.Color.LightSkyBlue;
            this.cbt_ok.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbt_ok.DownBack = null;
            this.cbt_ok.FadeGlow = false;
            this.cbt_ok.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbt_ok.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.cbt_ok.GlowColor = System.Drawing.Color.Transparent;
            this.cbt_ok.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.cbt_ok.IsDrawGlass = false;
            this.cbt_ok.Location = new System.Drawing.Point(75, 124);
            this.cbt_ok.MouseBack = null;
            this.cbt_ok.Name = "cbt_ok";
            this.cbt_ok.NormlBack = null;
            this.cbt_ok.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.cbt_ok.Size = new System.Drawing.Size(64, 34);
            this.cbt_ok.TabIndex = 5;
            this.cbt_ok.Text = "确定";
            this.cbt_ok.UseVisualStyleBackColor = false;
            this.cbt_ok.Click += new System.EventHandler(this.cbt_ok_Click);
            // 
            // AccountInputFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 165);
            this.Controls.Add(this.cbt_cancel);
            this.Controls.Add(this.cbt_ok);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tb_password);
            this.Controls.Add(this.tb_account);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(284, 165);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(284, 165);
            this.Name = "AccountInputFrm";
            this.Text = "发版登录";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
