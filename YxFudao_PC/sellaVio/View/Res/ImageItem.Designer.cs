namespace sellaVio.View.Res
{
    partial class ImageItem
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_fileName = new System.Windows.Forms.Label();
            this.pictureBox_miniPic = new System.Windows.Forms.PictureBox();
            this.pB_uploadingImage = new System.Windows.Forms.ProgressBar();
            this.lbl_percent = new System.Windows.Forms.Label();
            this.p_del = new System.Windows.Forms.PictureBox();
            this.p_Ok = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_miniPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.p_del)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.p_Ok)).BeginInit();
            this.SuspendLayout();
            // 
            // lb_fileName
            // 
            this.lb_fileName.AutoSize = true;
            this.lb_fileName.Location = new System.Drawing.Point(85, 23);
            this.lb_fileName.Name = "lb_fileName";
            this.lb_fileName.Size = new System.Drawing.Size(0, 12);
            this.lb_fileName.TabIndex = 1;
            // 
            // pictureBox_miniPic
            // 
            this.pictureBox_miniPic.Location = new System.Drawing.Point(3, 6);
            this.pictureBox_miniPic.Name = "pictureBox_miniPic";
            this.pictureBox_miniPic.Size = new System.Drawing.Size(70, 70);
            this.pictureBox_miniPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_miniPic.TabIndex = 0;
            this.pictureBox_miniPic.TabStop = false;
            // 
            // pB_uploadingImage
            // 
            this.pB_uploadingImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.pB_uploadingImage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.pB_uploadingImage.Location = new System.Drawing.Point(83, 53);
            this.pB_uploadingImage.Name = "pB_uploadingImage";
            this.pB_uploadingImage.Size = new System.Drawing.Size(250, 2);
            this.pB_uploadingImage.TabIndex = 5;
            // 
            // lbl_percent
            // 
            this.lbl_percent.Location = new System.Drawing.Point(304, 38);
            this.lbl_percent.Name = "lbl_percent";
            this.lbl_percent.Size = new System.Drawing.Size(29, 12);
            this.lbl_percent.TabIndex = 6;
            this.lbl_percent.Text = "100%";
            // 
            // p_del
            // 
            this.p_del.Image = global::YxFudao_PC.Properties.Resources.ziyuan_img_selected;
            this.p_del.Location = new System.Drawing.Point(332, 5);
            this.p_del.Name = "p_del";
            this.p_del.Size = new System.Drawing.Size(15, 15);
            this.p_del.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.p_del.TabIndex = 10;
            this.p_del.TabStop = false;
            this.p_del.Click += new System.EventHandler(this.p_del_Click);
            this.p_del.MouseMove += new System.Windows.Forms.MouseEventHandler(this.p_Ok_MouseMove);
            // 
            // p_Ok
            // 
            this.p_Ok.Image = global::YxFudao_PC.Properties.Resources.ziyuan_img_default;
            this.p_Ok.Location = new System.Drawing.Point(317, 6);
            this.p_Ok.Name = "p_Ok";
            this.p_Ok.Size = new System.Drawing.Size(30, 30);
            this.p_Ok.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.p_Ok.TabIndex = 11;
            this.p_Ok.TabStop = false;
            this.p_Ok.Click += new System.EventHandler(this.p_del_Click);
            this.p_Ok.MouseMove += new System.Windows.Forms.MouseEventHandler(this.p_Ok_MouseMove);
            // 
            // ImageItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.p_del);
            this.Controls.Add(this.p_Ok);
            this.Controls.Add(this.lbl_percent);
            this.Controls.Add(this.pB_uploadingImage);
            this.Controls.Add(this.lb_fileName);
            this.Controls.Add(this.pictureBox_miniPic);
            this.Name = "ImageItem";
            this.Size = new System.Drawing.Size(350, 80);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.p_Ok_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_miniPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.p_del)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.p_Ok)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox_miniPic;
        private System.Windows.Forms.Label lb_fileName;
        private System.Windows.Forms.ProgressBar pB_uploadingImage;
        private System.Windows.Forms.Label lbl_percent;
        private System.Windows.Forms.PictureBox p_del;
        private System.Windows.Forms.PictureBox p_Ok;

    }
}
