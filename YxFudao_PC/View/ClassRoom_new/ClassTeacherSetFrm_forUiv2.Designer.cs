namespace YxFudao_PC.View.ClassRoom_new
{
    partial class ClassTeacherSetFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pl_Mute = new System.Windows.Forms.Panel();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.btn_Mute = new System.Windows.Forms.Button();
            this.lbl_Mute2 = new System.Windows.Forms.Label();
            this.lbl_Mute = new System.Windows.Forms.Label();
            this.panel_VideoCamera = new System.Windows.Forms.Panel();
            this.skinLine3 = new CCWin.SkinControl.SkinLine();
            this.btn_VideoLocalCamera = new System.Windows.Forms.Button();
            this.label_Camera2 = new System.Windows.Forms.Label();
            this.label_Camera = new System.Windows.Forms.Label();
            this.pl_Eyeprotection = new System.Windows.Forms.Panel();
            this.skinLine2 = new CCWin.SkinControl.SkinLine();
            this.button2 = new System.Windows.Forms.Button();
            this.lbl_Eyeprotection2 = new System.Windows.Forms.Label();
            this.lbl_Eyeprotection = new System.Windows.Forms.Label();
            this.pl_ExitClass = new System.Windows.Forms.Panel();
            this.blb_ExitClass = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pl_versionChange = new System.Windows.Forms.Panel();
            this.skinLine4 = new CCWin.SkinControl.SkinLine();
            this.lbl_versionChange = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            this.pl_Mute.SuspendLayout();
            this.panel_VideoCamera.SuspendLayout();
            this.pl_Eyeprotection.SuspendLayout();
            this.pl_ExitClass.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pl_versionChange.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.pl_versionChange);
            this.flowLayoutPanel1.Controls.Add(this.pl_Mute);
            this.flowLayoutPanel1.Controls.Add(this.panel_VideoCamera);
            this.flowLayoutPanel1.Controls.Add(this.pl_Eyeprotection);
            this.flowLayoutPanel1.Controls.Add(this.pl_ExitClass);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(33, 3);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(234, 363);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // pl_Mute
            // 
            this.pl_Mute.Controls.Add(this.skinLine1);
            this.pl_Mute.Controls.Add(this.btn_Mute);
            this.pl_Mute.Controls.Add(this.lbl_Mute2);
            this.pl_Mute.Controls.Add(this.lbl_Mute);
            this.pl_Mute.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_Mute.Location = new System.Drawing.Point(0, 60);
            this.pl_Mute.Margin = new System.Windows.Forms.Padding(0);
            this.pl_Mute.Name = "pl_Mute";
            this.pl_Mute.Size = new System.Drawing.Size(231, 83);
            this.pl_Mute.TabIndex = 0;
            // 
            // skinLine1
            // 
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.LineColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(0, 80);
            this.skinLine1.Margin = new System.Windows.Forms.Padding(0);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(231, 5);
            this.skinLine1.TabIndex = 22;
            this.skinLine1.Text = "skinLine2";
            // 
            // btn_Mute
            // 
            this.btn_Mute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Mute.BackColor = System.Drawing.Color.Transparent;
            this.btn_Mute.BackgroundImage = YxFudao_PC.Properties.Resources.课堂设置静音效果关_主题1;
            this.btn_Mute.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_Mute.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Mute.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_Mute.FlatAppearance.BorderSize = 0;
            this.btn_Mute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_Mute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Mute.Location = new System.Drawing.Point(186, 27);
            this.btn_Mute.Name = "btn_Mute";
            this.btn_Mute.Size = new System.Drawing.Size(41, 22);
            this.btn_Mute.TabIndex = 4;
            this.btn_Mute.Text = " ";
            this.btn_Mute.UseVisualStyleBackColor = false;
            this.btn_Mute.Click += new System.EventHandler(this.btn_Mute_Click);
            // 
            // lbl_Mute2
            // 
            this.lbl_Mute2.AutoSize = true;
            this.lbl_Mute2.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Mute2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Mute2.ForeColor = System.Drawing.Color.FromArgb(191, 178, 176);
            this.lbl_Mute2.Location = new System.Drawing.Point(0, 45);
            this.lbl_Mute2.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Mute2.Name = "lbl_Mute2";
            this.lbl_Mute2.Size = new System.Drawing.Size(151, 15);
            this.lbl_Mute2.TabIndex = 1;
            this.lbl_Mute2.Text = "静音后对方将听不到您说话";
            this.lbl_Mute2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Mute
            // 
            this.lbl_Mute.AutoSize = true;
            this.lbl_Mute.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Mute.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Mute.ForeColor = System.Drawing.Color.FromArgb(78, 63, 60);
            this.lbl_Mute.Location = new System.Drawing.Point(0, 16);
            this.lbl_Mute.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Mute.Name = "lbl_Mute";
            this.lbl_Mute.Size = new System.Drawing.Size(78, 17);
            this.lbl_Mute.TabIndex = 1;
            this.lbl_Mute.Text = "麦克风静音";
            this.lbl_Mute.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_VideoCamera
            // 
            this.panel_VideoCamera.Controls.Add(this.skinLine3);
            this.panel_VideoCamera.Controls.Add(this.btn_VideoLocalCamera);
            this.panel_VideoCamera.Controls.Add(this.label_Camera2);
            this.panel_VideoCamera.Controls.Add(this.label_Camera);
            this.panel_VideoCamera.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_VideoCamera.Location = new System.Drawing.Point(0, 143);
            this.panel_VideoCamera.Margin = new System.Windows.Forms.Padding(0);
            this.panel_VideoCamera.Name = "panel_VideoCamera";
            this.panel_VideoCamera.Size = new System.Drawing.Size(231, 83);
            this.panel_VideoCamera.TabIndex = 3;
            // 
            // skinLine3
            // 
            this.skinLine3.BackColor = System.Drawing.Color.Transparent;
            this.skinLine3.LineColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.skinLine3.LineHeight = 1;
            this.skinLine3.Location = new System.Drawing.Point(0, 80);
            this.skinLine3.Margin = new System.Windows.Forms.Padding(0);
            this.skinLine3.Name = "skinLine3";
            this.skinLine3.Size = new System.Drawing.Size(231, 5);
            this.skinLine3.TabIndex = 22;
            this.skinLine3.Text = "skinLine2";
            // 
            // btn_VideoLocalCamera
            // 
            this.btn_VideoLocalCamera.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_VideoLocalCamera.BackColor = System.Drawing.Color.Transparent;
            this.btn_VideoLocalCamera.BackgroundImage = YxFudao_PC.Properties.Resources.课堂设置静音效果关_主题1;
            this.btn_VideoLocalCamera.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_VideoLocalCamera.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_VideoLocalCamera.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_VideoLocalCamera.FlatAppearance.BorderSize = 0;
            this.btn_VideoLocalCamera.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_VideoLocalCamera.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_VideoLocalCamera.Location = new System.Drawing.Point(186, 27);
            this.btn_VideoLocalCamera.Name = "btn_VideoLocalCamera";
            this.btn_VideoLocalCamera.Size = new System.Drawing.Size(41, 22);
            this.btn_VideoLocalCamera.TabIndex = 4;
            this.btn_VideoLocalCamera.Text = " ";
            this.btn_VideoLocalCamera.UseVisualStyleBackColor = false;
            this.btn_VideoLocalCamera.Click += new System.EventHandler(this.btn_VideoLocalCamera_Click);
            // 
            // label_Camera2
            // 
            this.label_Camera2.AutoSize = true;
            this.label_Camera2.BackColor = System.Drawing.Color.Transparent;
            this.label_Camera2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_Camera2.ForeColor = System.Drawing.Color.FromArgb(191, 178, 176);
            this.label_Camera2.Location = new System.Drawing.Point(0, 45);
            this.label_Camera2.Margin = new System.Windows.Forms.Padding(0);
            this.label_Camera2.Name = "label_Camera2";
            this.label_Camera2.Size = new System.Drawing.Size(175, 15);
            this.label_Camera2.TabIndex = 1;
            this.label_Camera2.Text = "关闭摄像头后，对方将看不到您";
            this.label_Camera2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Camera
            // 
            this.label_Camera.AutoSize = true;
            this.label_Camera.BackColor = System.Drawing.Color.Transparent;
            this.label_Camera.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_Camera.ForeColor = System.Drawing.Color.FromArgb(78, 63, 60);
            this.label_Camera.Location = new System.Drawing.Point(0, 16);
            this.label_Camera.Margin = new System.Windows.Forms.Padding(0);
            this.label_Camera.Name = "label_Camera";
            this.label_Camera.Size = new System.Drawing.Size(50, 17);
            this.label_Camera.TabIndex = 1;
            this.label_Camera.Text = "摄像头";
            this.label_Camera.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pl_Eyeprotection
            // 
            this.pl_Eyeprotection.Controls.Add(this.skinLine2);
            this.pl_Eyeprotection.Controls.Add(this.button2);
            this.pl_Eyeprotection.Controls.Add(this.lbl_Eyeprotection2);
            this.pl_Eyeprotection.Controls.Add(this.lbl_Eyeprotection);
            this.pl_Eyeprotection.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_Eyeprotection.Location = new System.Drawing.Point(0, 226);
            this.pl_Eyeprotection.Margin = new System.Windows.Forms.Padding(0);
            this.pl_Eyeprotection.Name = "pl_Eyeprotection";
            this.pl_Eyeprotection.Size = new System.Drawing.Size(231, 73);
            this.pl_Eyeprotection.TabIndex = 1;
            this.pl_Eyeprotection.Click += new System.EventHandler(this.pl_Eyeprotection_Click);
            // 
            // skinLine2
            // 
            this.skinLine2.BackColor = System.Drawing.Color.Transparent;
            this.skinLine2.LineColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.skinLine2.LineHeight = 1;
            this.skinLine2.Location = new System.Drawing.Point(0, 70);
            this.skinLine2.Margin = new System.Windows.Forms.Padding(0);
            this.skinLine2.Name = "skinLine2";
            this.skinLine2.Size = new System.Drawing.Size(231, 5);
            this.skinLine2.TabIndex = 22;
            this.skinLine2.Text = "skinLine2";
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.BackgroundImage = YxFudao_PC.Properties.Resources.课堂设置箭头指向_主题1;
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button2.Enabled = false;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(221, 29);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(6, 12);
            this.button2.TabIndex = 1;
            this.button2.Text = " ";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.pl_Eyeprotection_Click);
            // 
            // lbl_Eyeprotection2
            // 
            this.lbl_Eyeprotection2.AutoSize = true;
            this.lbl_Eyeprotection2.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Eyeprotection2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Eyeprotection2.ForeColor = System.Drawing.Color.FromArgb(191, 178, 176);
            this.lbl_Eyeprotection2.Location = new System.Drawing.Point(0, 40);
            this.lbl_Eyeprotection2.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Eyeprotection2.Name = "lbl_Eyeprotection2";
            this.lbl_Eyeprotection2.Size = new System.Drawing.Size(187, 15);
            this.lbl_Eyeprotection2.TabIndex = 0;
            this.lbl_Eyeprotection2.Text = "打开护眼模式更好的保护您的视力";
            this.lbl_Eyeprotection2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_Eyeprotection2.Click += new System.EventHandler(this.pl_Eyeprotection_Click);
            // 
            // lbl_Eyeprotection
            // 
            this.lbl_Eyeprotection.AutoSize = true;
            this.lbl_Eyeprotection.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Eyeprotection.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Eyeprotection.ForeColor = System.Drawing.Color.FromArgb(78, 63, 60);
            this.lbl_Eyeprotection.Location = new System.Drawing.Point(0, 12);
            this.lbl_Eyeprotection.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Eyeprotection.Name = "lbl_Eyeprotection";
            this.lbl_Eyeprotection.Size = new System.Drawing.Size(64, 17);
            this.lbl_Eyeprotection.TabIndex = 0;
            this.lbl_Eyeprotection.Text = "护眼模式";
            this.lbl_Eyeprotection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_Eyeprotection.Click += new System.EventHandler(this.pl_Eyeprotection_Click);
            // 
            // pl_ExitClass
            // 
            this.pl_ExitClass.Controls.Add(this.blb_ExitClass);
            this.pl_ExitClass.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_ExitClass.Location = new System.Drawing.Point(0, 299);
            this.pl_ExitClass.Margin = new System.Windows.Forms.Padding(0);
            this.pl_ExitClass.Name = "pl_ExitClass";
            this.pl_ExitClass.Size = new System.Drawing.Size(231, 60);
            this.pl_ExitClass.TabIndex = 2;
            this.pl_ExitClass.Click += new System.EventHandler(this.pl_ExitClass_Click);
            // 
            // blb_ExitClass
            // 
            this.blb_ExitClass.AutoSize = true;
            this.blb_ExitClass.BackColor = System.Drawing.Color.Transparent;
            this.blb_ExitClass.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.blb_ExitClass.ForeColor = System.Drawing.Color.FromArgb(244, 102, 75);
            this.blb_ExitClass.Location = new System.Drawing.Point(0, 20);
            this.blb_ExitClass.Margin = new System.Windows.Forms.Padding(0);
            this.blb_ExitClass.Name = "blb_ExitClass";
            this.blb_ExitClass.Size = new System.Drawing.Size(73, 20);
            this.blb_ExitClass.TabIndex = 1;
            this.blb_ExitClass.Text = "退出课堂";
            this.blb_ExitClass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.blb_ExitClass.Click += new System.EventHandler(this.pl_ExitClass_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Location = new System.Drawing.Point(-3, -3);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(295, 363);
            this.panel1.TabIndex = 1;
            // 
            // pl_versionChange
            // 
            this.pl_versionChange.Controls.Add(this.skinLine4);
            this.pl_versionChange.Controls.Add(this.lbl_versionChange);
            this.pl_versionChange.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_versionChange.Location = new System.Drawing.Point(0, 0);
            this.pl_versionChange.Margin = new System.Windows.Forms.Padding(0);
            this.pl_versionChange.Name = "pl_versionChange";
            this.pl_versionChange.Size = new System.Drawing.Size(231, 60);
            this.pl_versionChange.TabIndex = 4;
            this.pl_versionChange.Click += new System.EventHandler(this.pl_versionChange_Click);
            // 
            // skinLine4
            // 
            this.skinLine4.BackColor = System.Drawing.Color.Transparent;
            this.skinLine4.LineColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.skinLine4.LineHeight = 1;
            this.skinLine4.Location = new System.Drawing.Point(0, 57);
            this.skinLine4.Margin = new System.Windows.Forms.Padding(0);
            this.skinLine4.Name = "skinLine4";
            this.skinLine4.Size = new System.Drawing.Size(231, 5);
            this.skinLine4.TabIndex = 22;
            this.skinLine4.Text = "skinLine2";
            // 
            // lbl_versionChange
            // 
            this.lbl_versionChange.AutoSize = true;
            this.lbl_versionChange.BackColor = System.Drawing.Color.Transparent;
            this.lbl_versionChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_versionChange.ForeColor = System.Drawing.Color.FromArgb(78, 63, 60);
            this.lbl_versionChange.Location = new System.Drawing.Point(0, 23);
            this.lbl_versionChange.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_versionChange.Name = "lbl_versionChange";
            this.lbl_versionChange.Size = new System.Drawing.Size(78, 17);
            this.lbl_versionChange.TabIndex = 1;
            this.lbl_versionChange.Text = "切换新版本";
            this.lbl_versionChange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_versionChange.Click += new System.EventHandler(this.pl_versionChange_Click);
            // 
            // ClassTeacherSetFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(292, 360);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.DropBack = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ClassTeacherSetFrm";
            this.Radius = 8;
            this.ShowBorder = false;
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Special = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pl_Mute.ResumeLayout(false);
            this.pl_Mute.PerformLayout();
            this.panel_VideoCamera.ResumeLayout(false);
            this.panel_VideoCamera.PerformLayout();
            this.pl_Eyeprotection.ResumeLayout(false);
            this.pl_Eyeprotection.PerformLayout();
            this.pl_ExitClass.ResumeLayout(false);
            this.pl_ExitClass.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pl_versionChange.ResumeLayout(false);
            this.pl_versionChange.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel pl_Mute;
        private System.Windows.Forms.Panel pl_Eyeprotection;
        private System.Windows.Forms.Panel pl_ExitClass;
        private System.Windows.Forms.Label lbl_Mute;
        private System.Windows.Forms.Label lbl_Mute2;
        private System.Windows.Forms.Button btn_Mute;
        private System.Windows.Forms.Label lbl_Eyeprotection2;
        private System.Windows.Forms.Label lbl_Eyeprotection;
        private System.Windows.Forms.Label blb_ExitClass;
        private CCWin.SkinControl.SkinLine skinLine1;
        private CCWin.SkinControl.SkinLine skinLine2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_VideoCamera;
        private CCWin.SkinControl.SkinLine skinLine3;
        private System.Windows.Forms.Button btn_VideoLocalCamera;
        private System.Windows.Forms.Label label_Camera2;
        private System.Windows.Forms.Label label_Camera;
        private System.Windows.Forms.Panel pl_versionChange;
        private CCWin.SkinControl.SkinLine skinLine4;
        private System.Windows.Forms.Label lbl_versionChange;
    }
}
