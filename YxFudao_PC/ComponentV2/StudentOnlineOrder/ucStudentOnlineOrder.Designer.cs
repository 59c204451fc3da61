namespace YxFudao_PC.ComponentV2.StudentOnlineOrder
{
    partial class ucStudentOnlineOrder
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
            this.lblTeacher = new System.Windows.Forms.Label();
            this.lblTeacherAccout = new System.Windows.Forms.Label();
            this.lblGrade = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.lblOperation = new System.Windows.Forms.Label();
            this.baseTabContainer = new YxFudao_PC.ComponentV2.Common.BaseTabContainer3();
            this.sbSearch = new YxFudao_PC.ComponentV2.Common.SearchBox();
            this.baseTabHeader = new YxFudao_PC.ComponentV2.Common.BaseTabHeader();
            this.SuspendLayout();
            // 
            // lblTeacher
            // 
            this.lblTeacher.AutoSize = true;
            this.lblTeacher.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTeacher.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblTeacher.Location = new System.Drawing.Point(50, 87);
            this.lblTeacher.Name = "lblTeacher";
            this.lblTeacher.Size = new System.Drawing.Size(67, 15);
            this.lblTeacher.TabIndex = 2;
            this.lblTeacher.Text = "教师名称";
            // 
            // lblTeacherAccout
            // 
            this.lblTeacherAccout.AutoSize = true;
            this.lblTeacherAccout.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTeacherAccout.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblTeacherAccout.Location = new System.Drawing.Point(175, 87);
            this.lblTeacherAccout.Name = "lblTeacherAccout";
            this.lblTeacherAccout.Size = new System.Drawing.Size(67, 15);
            this.lblTeacherAccout.TabIndex = 3;
            this.lblTeacherAccout.Text = "教师账号";
            // 
            // lblGrade
            // 
            this.lblGrade.AutoSize = true;
            this.lblGrade.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGrade.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblGrade.Location = new System.Drawing.Point(350, 87);
            this.lblGrade.Name = "lblGrade";
            this.lblGrade.Size = new System.Drawing.Size(67, 15);
            this.lblGrade.TabIndex = 4;
            this.lblGrade.Text = "目标年级";
            // 
            // lblSubject
            // 
            this.lblSubject.AutoSize = true;
            this.lblSubject.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSubject.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblSubject.Location = new System.Drawing.Point(515, 87);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(67, 15);
            this.lblSubject.TabIndex = 5;
            this.lblSubject.Text = "擅长科目";
            // 
            // lblOperation
            // 
            this.lblOperation.AutoSize = true;
            this.lblOperation.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOperation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblOperation.Location = new System.Drawing.Point(715, 87);
            this.lblOperation.Name = "lblOperation";
            this.lblOperation.Size = new System.Drawing.Size(37, 15);
            this.lblOperation.TabIndex = 6;
            this.lblOperation.Text = "操作";
            // 
            // baseTabContainer
            // 
            this.baseTabContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseTabContainer.BackColor = System.Drawing.Color.Transparent;
            this.baseTabContainer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.baseTabContainer.Location = new System.Drawing.Point(3, 117);
            this.baseTabContainer.Name = "baseTabContainer";
            this.baseTabContainer.Size = new System.Drawing.Size(835, 408);
            this.baseTabContainer.TabIndex = 7;
            // 
            // sbSearch
            // 
            this.sbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sbSearch.BackColor = System.Drawing.Color.Transparent;
            this.sbSearch.BackgroundText = "输入老师用户名搜索";
            this.sbSearch.BackgroundTextColor = System.Drawing.Color.Gainsboro;
            this.sbSearch.BoderColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.sbSearch.Location = new System.Drawing.Point(499, 27);
            this.sbSearch.Margin = new System.Windows.Forms.Padding(5);
            this.sbSearch.Name = "sbSearch";
            this.sbSearch.Radius = 29;
            this.sbSearch.Size = new System.Drawing.Size(314, 32);
            this.sbSearch.TabIndex = 1;
            // 
            // baseTabHeader
            // 
            this.baseTabHeader.InnerPadding = 60;
            this.baseTabHeader.Location = new System.Drawing.Point(40, 23);
            this.baseTabHeader.Name = "baseTabHeader";
            this.baseTabHeader.SelectIndex = 0;
            this.baseTabHeader.Size = new System.Drawing.Size(360, 36);
            this.baseTabHeader.TabIndex = 0;
            // 
            // ucStudentOnlineOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Controls.Add(this.baseTabContainer);
            this.Controls.Add(this.lblOperation);
            this.Controls.Add(this.lblSubject);
            this.Controls.Add(this.lblGrade);
            this.Controls.Add(this.lblTeacherAccout);
            this.Controls.Add(this.lblTeacher);
            this.Controls.Add(this.sbSearch);
            this.Controls.Add(this.baseTabHeader);
            this.Name = "ucStudentOnlineOrder";
            this.Size = new System.Drawing.Size(838, 528);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private YxFudao_PC.ComponentV2.Common.BaseTabHeader baseTabHeader;
        private YxFudao_PC.ComponentV2.Common.SearchBox sbSearch;
        private System.Windows.Forms.Label lblTeacher;
        private System.Windows.Forms.Label lblTeacherAccout;
        private System.Windows.Forms.Label lblGrade;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Label lblOperation;
        private YxFudao_PC.ComponentV2.Common.BaseTabContainer3 baseTabContainer;
    }
}
