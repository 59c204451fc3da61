namespace sellaVio.View.Res
{
    partial class FileItem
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
            this.pic_box = new System.Windows.Forms.PictureBox();
            this.pB_uploadingFile = new System.Windows.Forms.ProgressBar();
            this.lbl_percent = new System.Windows.Forms.Label();
            this.ellipsePb_delete = new YxFudao_PC.Component.EllipsePicBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_box)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ellipsePb_delete)).BeginInit();
            this.SuspendLayout();
            // 
            // lb_fileName
            // 
            this.lb_fileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_fileName.AutoEllipsis = true;
            this.lb_fileName.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_fileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lb_fileName.Location = new System.Drawing.Point(41, 8);
            this.lb_fileName.Name = "lb_fileName";
            this.lb_fileName.Size = new System.Drawing.Size(258, 14);
            this.lb_fileName.TabIndex = 11;
            // 
            // pic_box
            // 
            this.pic_box.BackgroundImage = global::YxFudao_PC.Properties.Resources.ziyuan_icon_wj;
            this.pic_box.Location = new System.Drawing.Point(19, 8);
            this.pic_box.Name = "pic_box";
            this.pic_box.Size = new System.Drawing.Size(14, 12);
            this.pic_box.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_box.TabIndex = 10;
            this.pic_box.TabStop = false;
            // 
            // pB_uploadingFile
            // 
            this.pB_uploadingFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.pB_uploadingFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.pB_uploadingFile.Location = new System.Drawing.Point(19, 35);
            this.pB_uploadingFile.Name = "pB_uploadingFile";
            this.pB_uploadingFile.Size = new System.Drawing.Size(313, 2);
            this.pB_uploadingFile.Step = 1;
            this.pB_uploadingFile.TabIndex = 15;
            // 
            // lbl_percent
            // 
            this.lbl_percent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_percent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lbl_percent.Location = new System.Drawing.Point(315, 10);
            this.lbl_percent.Name = "lbl_percent";
            this.lbl_percent.Size = new System.Drawing.Size(31, 18);
            this.lbl_percent.TabIndex = 16;
            this.lbl_percent.Text = "100%";
            this.lbl_percent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ellipsePb_delete
            // 
            this.ellipsePb_delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ellipsePb_delete.Location = new System.Drawing.Point(320, 8);
            this.ellipsePb_delete.Name = "ellipsePb_delete";
            this.ellipsePb_delete.Size = new System.Drawing.Size(16, 16);
            this.ellipsePb_delete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ellipsePb_delete.TabIndex = 17;
            this.ellipsePb_delete.TabStop = false;
            this.ellipsePb_delete.Click += new System.EventHandler(this.ellipsePb_delete_Click);
            this.ellipsePb_delete.MouseEnter += new System.EventHandler(this.ellipsePb_delete_MouseEnter);
            this.ellipsePb_delete.MouseLeave += new System.EventHandler(this.ellipsePb_delete_MouseLeave);
            // 
            // FileItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_percent);
            this.Controls.Add(this.ellipsePb_delete);
            this.Controls.Add(this.pB_uploadingFile);
            this.Controls.Add(this.lb_fileName);
            this.Controls.Add(this.pic_box);
            this.Name = "FileItem";
            this.Size = new System.Drawing.Size(350, 56);
            ((System.ComponentModel.ISupportInitialize)(this.pic_box)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ellipsePb_delete)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pic_box;
        private System.Windows.Forms.Label lb_fileName;
        private System.Windows.Forms.ProgressBar pB_uploadingFile;
        private System.Windows.Forms.Label lbl_percent;
        private YxFudao_PC.Component.EllipsePicBox ellipsePb_delete;
    }
}
