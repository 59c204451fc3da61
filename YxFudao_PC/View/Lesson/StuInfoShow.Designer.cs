namespace YxFudao_PC.View.Lesson
{
    partial class StuInfoShow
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.pic_HeadImage = new YxFudao_PC.Component.EllipsePicBox();
            this.lbl_stuName = new CCWin.SkinControl.SkinLabel();
            this.lbl_schoolInfo = new CCWin.SkinControl.SkinLabel();
            this.lbl_GradeInfo = new CCWin.SkinControl.SkinLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pic_HeadImage)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pic_HeadImage
            // 
            this.pic_HeadImage.Image = global::YxFudao_PC.Properties.Resources.headdefault;
            this.pic_HeadImage.Location = new System.Drawing.Point(27, 7);
            this.pic_HeadImage.Name = "pic_HeadImage";
            this.pic_HeadImage.Size = new System.Drawing.Size(50, 50);
            this.pic_HeadImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_HeadImage.TabIndex = 0;
            this.pic_HeadImage.TabStop = false;
            // 
            // lbl_stuName
            // 
            this.lbl_stuName.AutoSize = true;
            this.lbl_stuName.BackColor = System.Drawing.Color.Transparent;
            this.lbl_stuName.BorderColor = System.Drawing.Color.White;
            this.lbl_stuName.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
            this.lbl_stuName.Location = new System.Drawing.Point(85, 10);
            this.lbl_stuName.Name = "lbl_stuName";
            this.lbl_stuName.Size = new System.Drawing.Size(84, 18);
            this.lbl_stuName.TabIndex = 2;
            this.lbl_stuName.Text = "学生名称";
            // 
            // lbl_schoolInfo
            // 
            this.lbl_schoolInfo.AutoSize = true;
            this.lbl_schoolInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(241)))), ((int)(((byte)(227)))));
            this.lbl_schoolInfo.BorderColor = System.Drawing.Color.White;
            this.lbl_schoolInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_schoolInfo.Location = new System.Drawing.Point(3, 0);
            this.lbl_schoolInfo.Name = "lbl_schoolInfo";
            this.lbl_schoolInfo.Size = new System.Drawing.Size(57, 12);
            this.lbl_schoolInfo.TabIndex = 3;
            this.lbl_schoolInfo.Text = "学校名称";
            // 
            // lbl_GradeInfo
            // 
            this.lbl_GradeInfo.AutoSize = true;
            this.lbl_GradeInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(241)))), ((int)(((byte)(227)))));
            this.lbl_GradeInfo.BorderColor = System.Drawing.Color.White;
            this.lbl_GradeInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.lbl_GradeInfo.Location = new System.Drawing.Point(66, 0);
            this.lbl_GradeInfo.Name = "lbl_GradeInfo";
            this.lbl_GradeInfo.Size = new System.Drawing.Size(57, 12);
            this.lbl_GradeInfo.TabIndex = 4;
            this.lbl_GradeInfo.Text = "年级信息";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lbl_schoolInfo);
            this.flowLayoutPanel1.Controls.Add(this.lbl_GradeInfo);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(88, 38);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(584, 19);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // StuInfoShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.lbl_stuName);
            this.Controls.Add(this.pic_HeadImage);
            this.Name = "StuInfoShow";
            this.Size = new System.Drawing.Size(676, 65);
            ((System.ComponentModel.ISupportInitialize)(this.pic_HeadImage)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private YxFudao_PC.Component.EllipsePicBox pic_HeadImage;
        private CCWin.SkinControl.SkinLabel lbl_stuName;
        private CCWin.SkinControl.SkinLabel lbl_schoolInfo;
        private CCWin.SkinControl.SkinLabel lbl_GradeInfo;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
