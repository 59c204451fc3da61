namespace sellaVio.View.PlayBack
{
    partial class PlayBackVideo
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
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.teaName = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.courseTime = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.courseStartTime = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.flowCourse = new System.Windows.Forms.FlowLayoutPanel();
            this.playVideo = new System.Windows.Forms.Panel();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.teaGood1 = new System.Windows.Forms.Label();
            this.teaGood2 = new System.Windows.Forms.Label();
            this.teaGood3 = new System.Windows.Forms.Label();
            this.teaGood4 = new System.Windows.Forms.Label();
            this.teaGood5 = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.stuGood1 = new System.Windows.Forms.Label();
            this.stuGood2 = new System.Windows.Forms.Label();
            this.stuGood3 = new System.Windows.Forms.Label();
            this.stuGood4 = new System.Windows.Forms.Label();
            this.stuGood5 = new System.Windows.Forms.Label();
            this.panelTea = new System.Windows.Forms.Panel();
            this.panelStu = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.comeBack = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.playVideo.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // skinLine1
            // 
            this.skinLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(0, 39);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(939, 10);
            this.skinLine1.TabIndex = 1;
            this.skinLine1.Text = "skinLine1";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.flowCourse);
            this.panel1.Controls.Add(this.playVideo);
            this.panel1.Location = new System.Drawing.Point(3, 46);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(919, 630);
            this.panel1.TabIndex = 2;
            // 
            // panel7
            // 
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel7.Controls.Add(this.teaName);
            this.panel7.Controls.Add(this.label18);
            this.panel7.Location = new System.Drawing.Point(689, 547);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(187, 25);
            this.panel7.TabIndex = 3;
            // 
            // teaName
            // 
            this.teaName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.teaName.AutoSize = true;
            this.teaName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.teaName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.teaName.Location = new System.Drawing.Point(128, 4);
            this.teaName.Margin = new System.Windows.Forms.Padding(0);
            this.teaName.Name = "teaName";
            this.teaName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.teaName.Size = new System.Drawing.Size(53, 18);
            this.teaName.TabIndex = 1;
            this.teaName.Text = "张老师";
            this.teaName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.label18.Location = new System.Drawing.Point(45, 4);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 18);
            this.label18.TabIndex = 0;
            this.label18.Text = "老师：";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.courseTime);
            this.panel6.Controls.Add(this.label16);
            this.panel6.Controls.Add(this.courseStartTime);
            this.panel6.Controls.Add(this.label14);
            this.panel6.Location = new System.Drawing.Point(20, 546);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(388, 27);
            this.panel6.TabIndex = 2;
            // 
            // courseTime
            // 
            this.courseTime.AutoSize = true;
            this.courseTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.courseTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.courseTime.Location = new System.Drawing.Point(295, 6);
            this.courseTime.Name = "courseTime";
            this.courseTime.Size = new System.Drawing.Size(70, 18);
            this.courseTime.TabIndex = 3;
            this.courseTime.Text = "60分30秒";
            this.courseTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.Image = global::sellaVio.Properties.Resources.playback_icon_time;
            this.label16.Location = new System.Drawing.Point(267, 7);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(30, 19);
            this.label16.TabIndex = 2;
            // 
            // courseStartTime
            // 
            this.courseStartTime.AutoSize = true;
            this.courseStartTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.courseStartTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.courseStartTime.Location = new System.Drawing.Point(33, 6);
            this.courseStartTime.Name = "courseStartTime";
            this.courseStartTime.Size = new System.Drawing.Size(173, 18);
            this.courseStartTime.TabIndex = 1;
            this.courseStartTime.Text = "2017-11-24 09:00～10:30";
            this.courseStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.Image = global::sellaVio.Properties.Resources.playback_icon_time;
            this.label14.Location = new System.Drawing.Point(6, 7);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(30, 19);
            this.label14.TabIndex = 0;
            // 
            // flowCourse
            // 
            this.flowCourse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowCourse.AutoScroll = true;
            this.flowCourse.Location = new System.Drawing.Point(20, 580);
            this.flowCourse.Name = "flowCourse";
            this.flowCourse.Size = new System.Drawing.Size(856, 49);
            this.flowCourse.TabIndex = 1;
            // 
            // playVideo
            // 
            this.playVideo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.playVideo.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.playVideo.Controls.Add(this.webBrowser);
            this.playVideo.Location = new System.Drawing.Point(20, 18);
            this.playVideo.Name = "playVideo";
            this.playVideo.Size = new System.Drawing.Size(859, 520);
            this.playVideo.TabIndex = 0;
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScrollBarsEnabled = false;
            this.webBrowser.Size = new System.Drawing.Size(859, 520);
            this.webBrowser.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.panel2.Location = new System.Drawing.Point(0, 682);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(927, 10);
            this.panel2.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "老师评价";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.Controls.Add(this.teaGood1);
            this.flowLayoutPanel1.Controls.Add(this.teaGood2);
            this.flowLayoutPanel1.Controls.Add(this.teaGood3);
            this.flowLayoutPanel1.Controls.Add(this.teaGood4);
            this.flowLayoutPanel1.Controls.Add(this.teaGood5);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(254, 24);
            this.flowLayoutPanel1.TabIndex = 7;
            // 
            // teaGood1
            // 
            this.teaGood1.Image = global::sellaVio.Properties.Resources.playback_icon_star_gray;
            this.teaGood1.Location = new System.Drawing.Point(76, 0);
            this.teaGood1.Name = "teaGood1";
            this.teaGood1.Size = new System.Drawing.Size(17, 24);
            this.teaGood1.TabIndex = 6;
            // 
            // teaGood2
            // 
            this.teaGood2.Image = global::sellaVio.Properties.Resources.playback_icon_star_gray;
            this.teaGood2.Location = new System.Drawing.Point(99, 0);
            this.teaGood2.Name = "teaGood2";
            this.teaGood2.Size = new System.Drawing.Size(17, 24);
            this.teaGood2.TabIndex = 7;
            // 
            // teaGood3
            // 
            this.teaGood3.Image = global::sellaVio.Properties.Resources.playback_icon_star_gray;
            this.teaGood3.Location = new System.Drawing.Point(122, 0);
            this.teaGood3.Name = "teaGood3";
            this.teaGood3.Size = new System.Drawing.Size(17, 24);
            this.teaGood3.TabIndex = 8;
            // 
            // teaGood4
            // 
            this.teaGood4.Image = global::sellaVio.Properties.Resources.playback_icon_star_gray;
            this.teaGood4.Location = new System.Drawing.Point(145, 0);
            this.teaGood4.Name = "teaGood4";
            this.teaGood4.Size = new System.Drawing.Size(17, 24);
            this.teaGood4.TabIndex = 9;
            // 
            // teaGood5
            // 
            this.teaGood5.Image = global::sellaVio.Properties.Resources.playback_icon_star_gray;
            this.teaGood5.Location = new System.Drawing.Point(168, 0);
            this.teaGood5.Name = "teaGood5";
            this.teaGood5.Size = new System.Drawing.Size(17, 24);
            this.teaGood5.TabIndex = 10;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.label3);
            this.flowLayoutPanel2.Controls.Add(this.stuGood1);
            this.flowLayoutPanel2.Controls.Add(this.stuGood2);
            this.flowLayoutPanel2.Controls.Add(this.stuGood3);
            this.flowLayoutPanel2.Controls.Add(this.stuGood4);
            this.flowLayoutPanel2.Controls.Add(this.stuGood5);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(446, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(254, 24);
            this.flowLayoutPanel2.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "学生评价";
            // 
            // stuGood1
            // 
            this.stuGood1.Image = global::sellaVio.Properties.Resources.playback_icon_star_gray;
            this.stuGood1.Location = new System.Drawing.Point(76, 0);
            this.stuGood1.Name = "stuGood1";
            this.stuGood1.Size = new System.Drawing.Size(17, 24);
            this.stuGood1.TabIndex = 6;
            // 
            // stuGood2
            // 
            this.stuGood2.Image = global::sellaVio.Properties.Resources.playback_icon_star_gray;
            this.stuGood2.Location = new System.Drawing.Point(99, 0);
            this.stuGood2.Name = "stuGood2";
            this.stuGood2.Size = new System.Drawing.Size(17, 24);
            this.stuGood2.TabIndex = 7;
            // 
            // stuGood3
            // 
            this.stuGood3.Image = global::sellaVio.Properties.Resources.playback_icon_star_gray;
            this.stuGood3.Location = new System.Drawing.Point(122, 0);
            this.stuGood3.Name = "stuGood3";
            this.stuGood3.Size = new System.Drawing.Size(17, 24);
            this.stuGood3.TabIndex = 8;
            // 
            // stuGood4
            // 
            this.stuGood4.Image = global::sellaVio.Properties.Resources.playback_icon_star_gray;
            this.stuGood4.Location = new System.Drawing.Point(145, 0);
            this.stuGood4.Name = "stuGood4";
            this.stuGood4.Size = new System.Drawing.Size(17, 24);
            this.stuGood4.TabIndex = 9;
            // 
            // stuGood5
            // 
            this.stuGood5.Image = global::sellaVio.Properties.Resources.playback_icon_star_gray;
            this.stuGood5.Location = new System.Drawing.Point(168, 0);
            this.stuGood5.Name = "stuGood5";
            this.stuGood5.Size = new System.Drawing.Size(17, 24);
            this.stuGood5.TabIndex = 10;
            // 
            // panelTea
            // 
            this.panelTea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTea.Location = new System.Drawing.Point(3, 33);
            this.panelTea.Name = "panelTea";
            this.panelTea.Size = new System.Drawing.Size(406, 66);
            this.panelTea.TabIndex = 9;
            this.panelTea.Paint += new System.Windows.Forms.PaintEventHandler(this.panelTea_Paint);
            // 
            // panelStu
            // 
            this.panelStu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelStu.Location = new System.Drawing.Point(446, 33);
            this.panelStu.Name = "panelStu";
            this.panelStu.Size = new System.Drawing.Size(407, 66);
            this.panelStu.TabIndex = 10;
            this.panelStu.Paint += new System.Windows.Forms.PaintEventHandler(this.panelStu_Paint);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.panelTea, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelStu, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(23, 699);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(856, 102);
            this.tableLayoutPanel1.TabIndex = 11;
            // 
            // comeBack
            // 
            this.comeBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.comeBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.comeBack.Image = global::sellaVio.Properties.Resources.playback_icon_back;
            this.comeBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.comeBack.Location = new System.Drawing.Point(30, 14);
            this.comeBack.Name = "comeBack";
            this.comeBack.Size = new System.Drawing.Size(63, 23);
            this.comeBack.TabIndex = 0;
            this.comeBack.Text = "返回";
            this.comeBack.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.comeBack.Click += new System.EventHandler(this.comeBack_Click);
            // 
            // PlayBackVideo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.skinLine1);
            this.Controls.Add(this.comeBack);
            this.Name = "PlayBackVideo";
            this.Size = new System.Drawing.Size(943, 810);
            this.Load += new System.EventHandler(this.PlayBackVideo_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PlayBackVideo_Paint);
            this.panel1.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.playVideo.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label comeBack;
        private CCWin.SkinControl.SkinLine skinLine1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label teaGood1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label teaGood2;
        private System.Windows.Forms.Label teaGood3;
        private System.Windows.Forms.Label teaGood4;
        private System.Windows.Forms.Label teaGood5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label stuGood1;
        private System.Windows.Forms.Label stuGood2;
        private System.Windows.Forms.Label stuGood3;
        private System.Windows.Forms.Label stuGood4;
        private System.Windows.Forms.Label stuGood5;
        private System.Windows.Forms.Panel panelTea;
        private System.Windows.Forms.Panel panelStu;
        private System.Windows.Forms.Panel playVideo;
        private System.Windows.Forms.FlowLayoutPanel flowCourse;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label courseTime;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label courseStartTime;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label teaName;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
