namespace YxFudao_PC
{
    partial class FrmLoginRoleChoose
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLoginRoleChoose));
            this.panel_velvenixTitle = new System.Windows.Forms.Panel();
            this.label_Title_Choose = new System.Windows.Forms.Label();
            this.label_Title_hello = new System.Windows.Forms.Label();
            this.pictureBox_logo = new System.Windows.Forms.PictureBox();
            this.panel_teacher = new System.Windows.Forms.Panel();
            this.label_teacher = new System.Windows.Forms.Label();
            this.panel_student = new System.Windows.Forms.Panel();
            this.label_student = new System.Windows.Forms.Label();
            this.panel_parent = new System.Windows.Forms.Panel();
            this.label_parent = new System.Windows.Forms.Label();
            this.bt_close = new System.Windows.Forms.Button();
            this.panel_velvenixTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).BeginInit();
            this.panel_teacher.SuspendLayout();
            this.panel_student.SuspendLayout();
            this.panel_parent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_velvenixTitle
            // 
            this.panel_velvenixTitle.BackColor = System.Drawing.Color.Transparent;
            this.panel_velvenixTitle.Controls.Add(this.label_Title_Choose);
            this.panel_velvenixTitle.Controls.Add(this.label_Title_hello);
            this.panel_velvenixTitle.Controls.Add(this.pictureBox_logo);
            this.panel_velvenixTitle.Location = new System.Drawing.Point(21, 24);
            this.panel_velvenixTitle.Name = "panel_velvenixTitle";
            this.panel_velvenixTitle.Size = new System.Drawing.Size(358, 66);
            this.panel_velvenixTitle.TabIndex = 0;
            // 
            // label_Title_Choose
            // 
            this.label_Title_Choose.AutoSize = true;
            this.label_Title_Choose.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label_Title_Choose.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label_Title_Choose.Location = new System.Drawing.Point(70, 34);
            this.label_Title_Choose.Name = "label_Title_Choose";
            this.label_Title_Choose.Size = new System.Drawing.Size(247, 29);
            this.label_Title_Choose.TabIndex = 2;
            this.label_Title_Choose.Text = "选择你的角色登录吧";
            // 
            // label_Title_hello
            // 
            this.label_Title_hello.AutoSize = true;
            this.label_Title_hello.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label_Title_hello.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label_Title_hello.Location = new System.Drawing.Point(70, 6);
            this.label_Title_hello.Name = "label_Title_hello";
            this.label_Title_hello.Size = new System.Drawing.Size(84, 29);
            this.label_Title_hello.TabIndex = 2;
            this.label_Title_hello.Text = "Hello!";
            // 
            // pictureBox_logo
            // 
            this.pictureBox_logo.Image = global::YxFudao_PC.Properties.Resources.登录logo;
            this.pictureBox_logo.Location = new System.Drawing.Point(3, 6);
            this.pictureBox_logo.Name = "pictureBox_logo";
            this.pictureBox_logo.Size = new System.Drawing.Size(50, 57);
            this.pictureBox_logo.TabIndex = 1;
            this.pictureBox_logo.TabStop = false;
            // 
            // panel_teacher
            // 
            this.panel_teacher.BackColor = System.Drawing.Color.Transparent;
            this.panel_teacher.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_teacher.Controls.Add(this.label_teacher);
            this.panel_teacher.Location = new System.Drawing.Point(17, 129);
            this.panel_teacher.Name = "panel_teacher";
            this.panel_teacher.Size = new System.Drawing.Size(362, 87);
            this.panel_teacher.TabIndex = 0;
            // 
            // label_teacher
            // 
            this.label_teacher.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_teacher.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_teacher.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label_teacher.ForeColor = System.Drawing.Color.FromArgb(40, 36, 35);
            this.label_teacher.Image = global::YxFudao_PC.Properties.Resources.老师常规;
            this.label_teacher.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label_teacher.Location = new System.Drawing.Point(0, 0);
            this.label_teacher.Name = "label_teacher";
            this.label_teacher.Size = new System.Drawing.Size(362, 87);
            this.label_teacher.TabIndex = 0;
            this.label_teacher.Text = " ";
            this.label_teacher.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_teacher.Click += new System.EventHandler(this.bt_UserType_Click);
            this.label_teacher.MouseEnter += new System.EventHandler(this.bt_UserType_Enter);
            this.label_teacher.MouseLeave += new System.EventHandler(this.bt_UserType_Leave);
            // 
            // panel_student
            // 
            this.panel_student.BackColor = System.Drawing.Color.Transparent;
            this.panel_student.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_student.Controls.Add(this.label_student);
            this.panel_student.Location = new System.Drawing.Point(17, 235);
            this.panel_student.Name = "panel_student";
            this.panel_student.Size = new System.Drawing.Size(362, 87);
            this.panel_student.TabIndex = 0;
            // 
            // label_student
            // 
            this.label_student.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_student.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_student.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label_student.ForeColor = System.Drawing.Color.FromArgb(40, 36, 35);
            this.label_student.Image = global::YxFudao_PC.Properties.Resources.学生常规;
            this.label_student.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label_student.Location = new System.Drawing.Point(0, 0);
            this.label_student.Name = "label_student";
            this.label_student.Size = new System.Drawing.Size(362, 87);
            this.label_student.TabIndex = 0;
            this.label_student.Text = " ";
            this.label_student.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_student.Click += new System.EventHandler(this.bt_UserType_Click);
            this.label_student.MouseEnter += new System.EventHandler(this.bt_UserType_Enter);
            this.label_student.MouseLeave += new System.EventHandler(this.bt_UserType_Leave);
            // 
            // panel_parent
            // 
            this.panel_parent.BackColor = System.Drawing.Color.Transparent;
            this.panel_parent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_parent.Controls.Add(this.label_parent);
            this.panel_parent.Location = new System.Drawing.Point(17, 340);
            this.panel_parent.Name = "panel_parent";
            this.panel_parent.Size = new System.Drawing.Size(362, 87);
            this.panel_parent.TabIndex = 0;
            // 
            // label_parent
            // 
            this.label_parent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_parent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_parent.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label_parent.ForeColor = System.Drawing.Color.FromArgb(40, 36, 35);
            this.label_parent.Image = global::YxFudao_PC.Properties.Resources.家长常规;
            this.label_parent.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.label_parent.Location = new System.Drawing.Point(0, 0);
            this.label_parent.Name = "label_parent";
            this.label_parent.Size = new System.Drawing.Size(362, 87);
            this.label_parent.TabIndex = 0;
            this.label_parent.Text = " ";
            this.label_parent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_parent.Click += new System.EventHandler(this.bt_UserType_Click);
            this.label_parent.MouseEnter += new System.EventHandler(this.bt_UserType_Enter);
            this.label_parent.MouseLeave += new System.EventHandler(this.bt_UserType_Leave);
            // 
            // bt_close
            // 
            this.bt_close.AutoSize = true;
            this.bt_close.BackColor = System.Drawing.Color.Transparent;
            this.bt_close.BackgroundImage = global::YxFudao_PC.Properties.Resources.closeDefault;
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bt_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_close.ForeColor = System.Drawing.Color.Transparent;
            this.bt_close.Location = new System.Drawing.Point(376, 7);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(17, 16);
            this.bt_close.TabIndex = 10;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            this.bt_close.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bt_close_MouseDown);
            this.bt_close.MouseLeave += new System.EventHandler(this.bt_close_MouseLeave);
            this.bt_close.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_close_MouseMove);
            // 
            // FrmLoginRoleChoose
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 440);
            this.ControlBox = false;
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.panel_parent);
            this.Controls.Add(this.panel_student);
            this.Controls.Add(this.panel_teacher);
            this.Controls.Add(this.panel_velvenixTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Mobile = CCWin.MobileStyle.None;
            this.Name = "FrmLoginRoleChoose";
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " ";
            this.panel_velvenixTitle.ResumeLayout(false);
            this.panel_velvenixTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).EndInit();
            this.panel_teacher.ResumeLayout(false);
            this.panel_student.ResumeLayout(false);
            this.panel_parent.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel_velvenixTitle;
        private System.Windows.Forms.PictureBox pictureBox_logo;
        private System.Windows.Forms.Panel panel_teacher;
        private System.Windows.Forms.Panel panel_student;
        private System.Windows.Forms.Panel panel_parent;
        private System.Windows.Forms.Label label_teacher;
        private System.Windows.Forms.Label label_student;
        private System.Windows.Forms.Label label_parent;
        private System.Windows.Forms.Label label_Title_Choose;
        private System.Windows.Forms.Label label_Title_hello;
        private System.Windows.Forms.Button bt_close;
    }
}
