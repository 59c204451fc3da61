namespace YxFudao_PC.View
{
    partial class FrmTeacherCharge
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnGotIt = new CCWin.SkinControl.SkinButton();
            this.lbl_TeacherPhoneNumber = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGotIt
            // 
            this.btnGotIt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGotIt.BackColor = System.Drawing.Color.Transparent;
            this.btnGotIt.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btnGotIt.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btnGotIt.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnGotIt.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnGotIt.DownBack = null;
            this.btnGotIt.FadeGlow = false;
            this.btnGotIt.ForeColor = System.Drawing.Color.White;
            this.btnGotIt.GlowColor = System.Drawing.Color.Transparent;
            this.btnGotIt.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btnGotIt.IsDrawGlass = false;
            this.btnGotIt.Location = new System.Drawing.Point(96, 89);
            this.btnGotIt.MouseBack = null;
            this.btnGotIt.Name = "btnGotIt";
            this.btnGotIt.NormlBack = null;
            this.btnGotIt.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnGotIt.Size = new System.Drawing.Size(120, 32);
            this.btnGotIt.TabIndex = 8;
            this.btnGotIt.Text = "知道了";
            this.btnGotIt.UseVisualStyleBackColor = false;
            this.btnGotIt.Click += new System.EventHandler(this.btnGotIt_Click);
            // 
            // lbl_TeacherPhoneNumber
            // 
            this.lbl_TeacherPhoneNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_TeacherPhoneNumber.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_TeacherPhoneNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_TeacherPhoneNumber.Location = new System.Drawing.Point(1, 2);
            this.lbl_TeacherPhoneNumber.Name = "lbl_TeacherPhoneNumber";
            this.lbl_TeacherPhoneNumber.Size = new System.Drawing.Size(317, 68);
            this.lbl_TeacherPhoneNumber.TabIndex = 1009;
            this.lbl_TeacherPhoneNumber.Text = "请拨打李老师电话：13000000000";
            this.lbl_TeacherPhoneNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnGotIt);
            this.panel1.Controls.Add(this.lbl_TeacherPhoneNumber);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(320, 145);
            this.panel1.TabIndex = 1010;
            // 
            // FrmTeacherCharge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(320, 145);
            this.Controls.Add(this.panel1);
            this.Name = "FrmTeacherCharge";
            this.Text = "FrmTeacherCharge";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private CCWin.SkinControl.SkinButton btnGotIt;
        private System.Windows.Forms.Label lbl_TeacherPhoneNumber;
        private System.Windows.Forms.Panel panel1;


    }
}
