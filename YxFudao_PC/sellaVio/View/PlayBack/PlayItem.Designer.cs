namespace sellaVio.View.PlayBack
{
    partial class PlayItem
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
            this.panel_teaInfo = new System.Windows.Forms.Panel();
            this.subJect = new CCWin.SkinControl.SkinLabel();
            this.tea_Header = new YxFudao_PC.Component.EllipsePicBox();
            this.tea_name = new System.Windows.Forms.Label();
            this.pic_simple = new System.Windows.Forms.PictureBox();
            this.panel_teaInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tea_Header)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_simple)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_teaInfo
            // 
            this.panel_teaInfo.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panel_teaInfo.Controls.Add(this.subJect);
            this.panel_teaInfo.Controls.Add(this.tea_Header);
            this.panel_teaInfo.Controls.Add(this.tea_name);
            this.panel_teaInfo.Location = new System.Drawing.Point(3, 203);
            this.panel_teaInfo.Name = "panel_teaInfo";
            this.panel_teaInfo.Size = new System.Drawing.Size(290, 44);
            this.panel_teaInfo.TabIndex = 1;
            // 
            // subJect
            // 
            this.subJect.BackColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.subJect.BorderColor = System.Drawing.Color.White;
            this.subJect.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.subJect.ForeColor = System.Drawing.Color.FromArgb(0, 173, 251);
            this.subJect.Location = new System.Drawing.Point(241, 13);
            this.subJect.Name = "subJect";
            this.subJect.Size = new System.Drawing.Size(38, 20);
            this.subJect.TabIndex = 4;
            this.subJect.Text = "科目";
            this.subJect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tea_Header
            // 
            this.tea_Header.BackgroundImage = YxFudao_PC.Properties.Resources.playback_img_tx;
            this.tea_Header.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tea_Header.ErrorImage = YxFudao_PC.Properties.Resources.playback_img_tx;
            this.tea_Header.Location = new System.Drawing.Point(15, 7);
            this.tea_Header.Name = "tea_Header";
            this.tea_Header.ShowText = "";
            this.tea_Header.Size = new System.Drawing.Size(30, 30);
            this.tea_Header.TabIndex = 2;
            this.tea_Header.TabStop = false;
            this.tea_Header.TextFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            // 
            // tea_name
            // 
            this.tea_name.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tea_name.AutoSize = true;
            this.tea_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.tea_name.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.tea_name.Location = new System.Drawing.Point(52, 14);
            this.tea_name.Name = "tea_name";
            this.tea_name.Size = new System.Drawing.Size(50, 17);
            this.tea_name.TabIndex = 0;
            this.tea_name.Text = "李老师";
            // 
            // pic_simple
            // 
            this.pic_simple.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.pic_simple.BackgroundImage = YxFudao_PC.Properties.Resources.playback_img_picture;
            this.pic_simple.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pic_simple.Location = new System.Drawing.Point(3, 2);
            this.pic_simple.Name = "pic_simple";
            this.pic_simple.Size = new System.Drawing.Size(290, 207);
            this.pic_simple.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_simple.TabIndex = 0;
            this.pic_simple.TabStop = false;
            this.pic_simple.Click += new System.EventHandler(this.pic_simple_Click);
            this.pic_simple.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_simple_Paint);
            // 
            // PlayItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_teaInfo);
            this.Controls.Add(this.pic_simple);
            this.Margin = new System.Windows.Forms.Padding(13, 10, 0, 0);
            this.Name = "PlayItem";
            this.Size = new System.Drawing.Size(292, 246);
            this.Load += new System.EventHandler(this.playItem_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.playItem_Paint);
            this.panel_teaInfo.ResumeLayout(false);
            this.panel_teaInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tea_Header)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_simple)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pic_simple;
        private System.Windows.Forms.Panel panel_teaInfo;
        private System.Windows.Forms.Label tea_name;
        private YxFudao_PC.Component.EllipsePicBox tea_Header;
        private CCWin.SkinControl.SkinLabel subJect;
    }
}
