namespace sellaVio.View.Res
{
    partial class LessonImgDetailItemControl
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Panel_Top = new System.Windows.Forms.Panel();
            this.lbl_statistics = new System.Windows.Forms.Label();
            this.starComp = new sellaVio.View.Lesson.StarEvaluateComp();
            this.flp_FunctionTool = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Send = new CCWin.SkinControl.SkinButton();
            this.btn_AnotherAnswer = new CCWin.SkinControl.SkinButton();
            this.btn_LocalPaintImg = new System.Windows.Forms.Button();
            this.btn_DownLoadAgain = new System.Windows.Forms.Button();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.Panel_Body = new System.Windows.Forms.Panel();
            this.flp_body = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_Body = new System.Windows.Forms.Label();
            this.pic_box = new System.Windows.Forms.PictureBox();
            this.Panel_Top.SuspendLayout();
            this.flp_FunctionTool.SuspendLayout();
            this.Panel_Body.SuspendLayout();
            this.flp_body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_box)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel_Top
            // 
            this.Panel_Top.BackColor = System.Drawing.Color.White;
            this.Panel_Top.Controls.Add(this.lbl_statistics);
            this.Panel_Top.Controls.Add(this.starComp);
            this.Panel_Top.Controls.Add(this.flp_FunctionTool);
            this.Panel_Top.Controls.Add(this.lbl_Title);
            this.Panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_Top.Location = new System.Drawing.Point(0, 0);
            this.Panel_Top.Name = "Panel_Top";
            this.Panel_Top.Size = new System.Drawing.Size(627, 30);
            this.Panel_Top.TabIndex = 0;
            // 
            // lbl_statistics
            // 
            this.lbl_statistics.Location = new System.Drawing.Point(63, 4);
            this.lbl_statistics.Name = "lbl_statistics";
            this.lbl_statistics.Size = new System.Drawing.Size(220, 23);
            this.lbl_statistics.TabIndex = 4;
            this.lbl_statistics.Text = "年级平均分：1.0分，满分率：1％";
            this.lbl_statistics.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_statistics.Visible = false;
            // 
            // starComp
            // 
            this.starComp.BackColor = System.Drawing.Color.Transparent;
            this.starComp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.starComp.Location = new System.Drawing.Point(63, 2);
            this.starComp.Name = "starComp";
            this.starComp.SeletedStar = 3;
            this.starComp.ShowPic = false;
            this.starComp.Size = new System.Drawing.Size(183, 26);
            this.starComp.StarNum = 5;
            this.starComp.StartCanClick = false;
            this.starComp.TabIndex = 1;
            this.starComp.TextLablLen = 44;
            this.starComp.TitleText = "难度：";
            // 
            // flp_FunctionTool
            // 
            this.flp_FunctionTool.Controls.Add(this.btn_Send);
            this.flp_FunctionTool.Controls.Add(this.btn_AnotherAnswer);
            this.flp_FunctionTool.Controls.Add(this.btn_LocalPaintImg);
            this.flp_FunctionTool.Controls.Add(this.btn_DownLoadAgain);
            this.flp_FunctionTool.Dock = System.Windows.Forms.DockStyle.Right;
            this.flp_FunctionTool.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flp_FunctionTool.Location = new System.Drawing.Point(284, 0);
            this.flp_FunctionTool.Name = "flp_FunctionTool";
            this.flp_FunctionTool.Size = new System.Drawing.Size(343, 30);
            this.flp_FunctionTool.TabIndex = 3;
            // 
            // btn_Send
            // 
            this.btn_Send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_Send.BackColor = System.Drawing.Color.Transparent;
            this.btn_Send.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btn_Send.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btn_Send.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_Send.DownBack = null;
            this.btn_Send.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Send.FadeGlow = false;
            this.btn_Send.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Send.GlowColor = System.Drawing.Color.Transparent;
            this.btn_Send.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btn_Send.IsDrawBorder = false;
            this.btn_Send.IsDrawGlass = false;
            this.btn_Send.Location = new System.Drawing.Point(276, 2);
            this.btn_Send.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.btn_Send.MouseBack = null;
            this.btn_Send.Name = "btn_Send";
            this.btn_Send.NormlBack = null;
            this.btn_Send.Radius = 24;
            this.btn_Send.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_Send.Size = new System.Drawing.Size(64, 26);
            this.btn_Send.TabIndex = 5;
            this.btn_Send.Text = "发送";
            this.btn_Send.UseVisualStyleBackColor = false;
            this.btn_Send.Click += new System.EventHandler(this.btn_Send_Click);
            this.btn_Send.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_Send_MouseClick);
            this.btn_Send.MouseEnter += new System.EventHandler(this.btn_Send_MouseEnter);
            this.btn_Send.MouseLeave += new System.EventHandler(this.btn_Send_MouseLeave);
            this.btn_Send.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_Send_MouseUp);
            // 
            // btn_AnotherAnswer
            // 
            this.btn_AnotherAnswer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_AnotherAnswer.BackColor = System.Drawing.Color.Transparent;
            this.btn_AnotherAnswer.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btn_AnotherAnswer.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btn_AnotherAnswer.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_AnotherAnswer.DownBack = null;
            this.btn_AnotherAnswer.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_AnotherAnswer.FadeGlow = false;
            this.btn_AnotherAnswer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_AnotherAnswer.GlowColor = System.Drawing.Color.Transparent;
            this.btn_AnotherAnswer.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.btn_AnotherAnswer.IsDrawBorder = false;
            this.btn_AnotherAnswer.IsDrawGlass = false;
            this.btn_AnotherAnswer.Location = new System.Drawing.Point(181, 2);
            this.btn_AnotherAnswer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.btn_AnotherAnswer.MouseBack = null;
            this.btn_AnotherAnswer.Name = "btn_AnotherAnswer";
            this.btn_AnotherAnswer.NormlBack = null;
            this.btn_AnotherAnswer.Radius = 24;
            this.btn_AnotherAnswer.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_AnotherAnswer.Size = new System.Drawing.Size(89, 26);
            this.btn_AnotherAnswer.TabIndex = 6;
            this.btn_AnotherAnswer.Text = "换一个答案";
            this.btn_AnotherAnswer.UseVisualStyleBackColor = false;
            this.btn_AnotherAnswer.Visible = false;
            this.btn_AnotherAnswer.Click += new System.EventHandler(this.btn_AnotherAnswer_Click);
            this.btn_AnotherAnswer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btn_AnotherAnswer_MouseClick);
            this.btn_AnotherAnswer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_AnotherAnswer_MouseDown);
            this.btn_AnotherAnswer.MouseEnter += new System.EventHandler(this.btn_AnotherAnswer_MouseEnter);
            this.btn_AnotherAnswer.MouseLeave += new System.EventHandler(this.btn_AnotherAnswer_MouseLeave);
            this.btn_AnotherAnswer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_AnotherAnswer_MouseUp);
            // 
            // btn_LocalPaintImg
            // 
            this.btn_LocalPaintImg.BackColor = System.Drawing.Color.White;
            this.btn_LocalPaintImg.FlatAppearance.BorderSize = 0;
            this.btn_LocalPaintImg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_LocalPaintImg.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_LocalPaintImg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(186)))), ((int)(((byte)(204)))));
            this.btn_LocalPaintImg.Image = global::sellaVio.Properties.Resources.渲染;
            this.btn_LocalPaintImg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_LocalPaintImg.Location = new System.Drawing.Point(93, 5);
            this.btn_LocalPaintImg.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.btn_LocalPaintImg.Name = "btn_LocalPaintImg";
            this.btn_LocalPaintImg.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.btn_LocalPaintImg.Size = new System.Drawing.Size(82, 20);
            this.btn_LocalPaintImg.TabIndex = 3;
            this.btn_LocalPaintImg.Text = "本地渲染";
            this.btn_LocalPaintImg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_LocalPaintImg.UseVisualStyleBackColor = false;
            this.btn_LocalPaintImg.Click += new System.EventHandler(this.btn_LocalPaintImg_Click);
            // 
            // btn_DownLoadAgain
            // 
            this.btn_DownLoadAgain.BackColor = System.Drawing.Color.White;
            this.btn_DownLoadAgain.FlatAppearance.BorderSize = 0;
            this.btn_DownLoadAgain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_DownLoadAgain.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_DownLoadAgain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(186)))), ((int)(((byte)(204)))));
            this.btn_DownLoadAgain.Image = global::sellaVio.Properties.Resources.下载;
            this.btn_DownLoadAgain.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_DownLoadAgain.Location = new System.Drawing.Point(5, 5);
            this.btn_DownLoadAgain.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
            this.btn_DownLoadAgain.Name = "btn_DownLoadAgain";
            this.btn_DownLoadAgain.Size = new System.Drawing.Size(82, 20);
            this.btn_DownLoadAgain.TabIndex = 4;
            this.btn_DownLoadAgain.Text = "重新下载";
            this.btn_DownLoadAgain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_DownLoadAgain.UseVisualStyleBackColor = false;
            this.btn_DownLoadAgain.Click += new System.EventHandler(this.btn_DownLoadAgain_Click);
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.Location = new System.Drawing.Point(0, 8);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(53, 12);
            this.lbl_Title.TabIndex = 0;
            this.lbl_Title.Text = "【题干】";
            // 
            // Panel_Body
            // 
            this.Panel_Body.BackColor = System.Drawing.Color.White;
            this.Panel_Body.Controls.Add(this.flp_body);
            this.Panel_Body.Controls.Add(this.pic_box);
            this.Panel_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Body.Location = new System.Drawing.Point(0, 30);
            this.Panel_Body.Name = "Panel_Body";
            this.Panel_Body.Size = new System.Drawing.Size(627, 50);
            this.Panel_Body.TabIndex = 1;
            // 
            // flp_body
            // 
            this.flp_body.Controls.Add(this.lbl_Body);
            this.flp_body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_body.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.flp_body.Location = new System.Drawing.Point(0, 0);
            this.flp_body.Name = "flp_body";
            this.flp_body.Size = new System.Drawing.Size(627, 50);
            this.flp_body.TabIndex = 2;
            // 
            // lbl_Body
            // 
            this.lbl_Body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Body.AutoSize = true;
            this.lbl_Body.BackColor = System.Drawing.Color.White;
            this.lbl_Body.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbl_Body.Location = new System.Drawing.Point(3, 0);
            this.lbl_Body.Name = "lbl_Body";
            this.lbl_Body.Size = new System.Drawing.Size(53, 17);
            this.lbl_Body.TabIndex = 1;
            this.lbl_Body.Text = "加载中...";
            // 
            // pic_box
            // 
            this.pic_box.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_box.Location = new System.Drawing.Point(0, 0);
            this.pic_box.Name = "pic_box";
            this.pic_box.Size = new System.Drawing.Size(627, 50);
            this.pic_box.TabIndex = 0;
            this.pic_box.TabStop = false;
            this.pic_box.VisibleChanged += new System.EventHandler(this.pic_box_VisibleChanged);
            // 
            // LessonImgDetailItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Panel_Body);
            this.Controls.Add(this.Panel_Top);
            this.Name = "LessonImgDetailItemControl";
            this.Size = new System.Drawing.Size(627, 80);
            this.Load += new System.EventHandler(this.LessonImgDetailItemControl_Load);
            this.Panel_Top.ResumeLayout(false);
            this.Panel_Top.PerformLayout();
            this.flp_FunctionTool.ResumeLayout(false);
            this.Panel_Body.ResumeLayout(false);
            this.flp_body.ResumeLayout(false);
            this.flp_body.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_box)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel Panel_Top;
        private System.Windows.Forms.Label lbl_Title;
        private sellaVio.View.Lesson.StarEvaluateComp starComp;
        private System.Windows.Forms.Panel Panel_Body;
        private System.Windows.Forms.PictureBox pic_box;
        private System.Windows.Forms.Label lbl_Body;
        private System.Windows.Forms.FlowLayoutPanel flp_body;
        private System.Windows.Forms.FlowLayoutPanel flp_FunctionTool;
        private System.Windows.Forms.Button btn_LocalPaintImg;
        private System.Windows.Forms.Button btn_DownLoadAgain;
        private CCWin.SkinControl.SkinButton btn_Send;
        private CCWin.SkinControl.SkinButton btn_AnotherAnswer;
        private System.Windows.Forms.Label lbl_statistics;
    }
}
