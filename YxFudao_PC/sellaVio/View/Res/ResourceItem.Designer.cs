namespace sellaVio.View.Res
{
    partial class ResourceItem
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourceItem));
            this.lb_datetime = new System.Windows.Forms.Label();
            this.lb_title = new System.Windows.Forms.Label();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.pic_box = new System.Windows.Forms.PictureBox();
            this.lb_collectionWords = new System.Windows.Forms.Label();
            this.lb_download = new System.Windows.Forms.Label();
            this.lb_downloadWords = new System.Windows.Forms.Label();
            this.lb_collection = new System.Windows.Forms.Label();
            this.btn_lblName = new CCWin.SkinControl.SkinButton();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pic_box)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lb_datetime
            // 
            this.lb_datetime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_datetime.AutoSize = true;
            this.lb_datetime.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_datetime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.lb_datetime.Location = new System.Drawing.Point(92, 42);
            this.lb_datetime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lb_datetime.Name = "lb_datetime";
            this.lb_datetime.Size = new System.Drawing.Size(151, 13);
            this.lb_datetime.TabIndex = 5;
            this.lb_datetime.Text = "2017年7月31日14:53:39";
            this.lb_datetime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_datetime.Click += new System.EventHandler(this.ResourceItem_Click);
            this.lb_datetime.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ResourceItem_MouseMove);
            // 
            // lb_title
            // 
            this.lb_title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_title.AutoEllipsis = true;
            this.lb_title.AutoSize = true;
            this.lb_title.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lb_title.Location = new System.Drawing.Point(92, 18);
            this.lb_title.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new System.Drawing.Size(223, 15);
            this.lb_title.TabIndex = 4;
            this.lb_title.Text = "020 电学实验综合专题Ver2.pdf";
            this.lb_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lb_title.Click += new System.EventHandler(this.ResourceItem_Click);
            this.lb_title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ResourceItem_MouseMove);
            // 
            // skinLine1
            // 
            this.skinLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.skinLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(-15, 85);
            this.skinLine1.Margin = new System.Windows.Forms.Padding(4);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(885, 2);
            this.skinLine1.TabIndex = 10;
            this.skinLine1.Text = "skinLine1";
            this.skinLine1.Click += new System.EventHandler(this.ResourceItem_Click);
            // 
            // pic_box
            // 
            this.pic_box.Location = new System.Drawing.Point(24, 18);
            this.pic_box.Margin = new System.Windows.Forms.Padding(4);
            this.pic_box.Name = "pic_box";
            this.pic_box.Size = new System.Drawing.Size(53, 50);
            this.pic_box.TabIndex = 9;
            this.pic_box.TabStop = false;
            this.pic_box.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ResourceItem_MouseMove);
            // 
            // lb_collectionWords
            // 
            this.lb_collectionWords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_collectionWords.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(186)))), ((int)(((byte)(204)))));
            this.lb_collectionWords.Location = new System.Drawing.Point(3, 34);
            this.lb_collectionWords.Name = "lb_collectionWords";
            this.lb_collectionWords.Size = new System.Drawing.Size(60, 18);
            this.lb_collectionWords.TabIndex = 13;
            this.lb_collectionWords.Text = "已收藏";
            this.lb_collectionWords.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_download
            // 
            this.lb_download.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_download.Image = ((System.Drawing.Image)(resources.GetObject("lb_download.Image")));
            this.lb_download.Location = new System.Drawing.Point(69, 0);
            this.lb_download.Name = "lb_download";
            this.lb_download.Size = new System.Drawing.Size(60, 30);
            this.lb_download.TabIndex = 12;
            this.lb_download.Click += new System.EventHandler(this.lb_download_Click);
            // 
            // lb_downloadWords
            // 
            this.lb_downloadWords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_downloadWords.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(186)))), ((int)(((byte)(204)))));
            this.lb_downloadWords.Location = new System.Drawing.Point(69, 34);
            this.lb_downloadWords.Name = "lb_downloadWords";
            this.lb_downloadWords.Size = new System.Drawing.Size(60, 18);
            this.lb_downloadWords.TabIndex = 14;
            this.lb_downloadWords.Text = "下载";
            this.lb_downloadWords.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_collection
            // 
            this.lb_collection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_collection.Image = global::sellaVio.Properties.Resources.Star_收藏;
            this.lb_collection.Location = new System.Drawing.Point(3, 0);
            this.lb_collection.Name = "lb_collection";
            this.lb_collection.Size = new System.Drawing.Size(60, 30);
            this.lb_collection.TabIndex = 11;
            this.lb_collection.Click += new System.EventHandler(this.lbl_collection_Click);
            // 
            // btn_lblName
            // 
            this.btn_lblName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_lblName.AutoSize = true;
            this.btn_lblName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_lblName.BackColor = System.Drawing.Color.White;
            this.btn_lblName.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            this.btn_lblName.BorderColor = System.Drawing.Color.White;
            this.btn_lblName.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_lblName.DownBack = null;
            this.btn_lblName.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.btn_lblName.FadeGlow = false;
            this.btn_lblName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.btn_lblName.GlowColor = System.Drawing.Color.Transparent;
            this.btn_lblName.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_lblName.IsDrawGlass = false;
            this.btn_lblName.Location = new System.Drawing.Point(78, 9);
            this.btn_lblName.Margin = new System.Windows.Forms.Padding(1);
            this.btn_lblName.MouseBack = null;
            this.btn_lblName.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.btn_lblName.Name = "btn_lblName";
            this.btn_lblName.NormlBack = null;
            this.btn_lblName.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_lblName.Size = new System.Drawing.Size(64, 27);
            this.btn_lblName.TabIndex = 65;
            this.btn_lblName.Text = "示例用户";
            this.btn_lblName.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.lb_collection);
            this.panel1.Controls.Add(this.btn_lblName);
            this.panel1.Controls.Add(this.lb_collectionWords);
            this.panel1.Controls.Add(this.lb_download);
            this.panel1.Controls.Add(this.lb_downloadWords);
            this.panel1.Location = new System.Drawing.Point(689, 15);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(144, 55);
            this.panel1.TabIndex = 66;
            // 
            // ResourceItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.skinLine1);
            this.Controls.Add(this.lb_datetime);
            this.Controls.Add(this.pic_box);
            this.Controls.Add(this.lb_title);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ResourceItem";
            this.Size = new System.Drawing.Size(853, 88);
            this.Click += new System.EventHandler(this.ResourceItem_Click);
            this.MouseLeave += new System.EventHandler(this.ResourceItem_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ResourceItem_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.pic_box)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lb_datetime;
        private System.Windows.Forms.Label lb_title;
        private System.Windows.Forms.PictureBox pic_box;
        private CCWin.SkinControl.SkinLine skinLine1;
        private System.Windows.Forms.Label lb_collectionWords;
        private System.Windows.Forms.Label lb_download;
        private System.Windows.Forms.Label lb_downloadWords;
        private System.Windows.Forms.Label lb_collection;
        private CCWin.SkinControl.SkinButton btn_lblName;
        private System.Windows.Forms.Panel panel1;
    }
}
