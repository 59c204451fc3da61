namespace YxFudao_PC.View.ClassRoom_old
{
    partial class FrmClassFeedback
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
            this.panel_topBar = new System.Windows.Forms.Panel();
            this.bt_close = new System.Windows.Forms.Button();
            this.lbl_title = new System.Windows.Forms.Label();
            this.lbl_questionHint = new System.Windows.Forms.Label();
            this.panel_questionEnum = new System.Windows.Forms.Panel();
            this.btn_otherQuestion = new CCWin.SkinControl.SkinButton();
            this.btn_writingTracesInvisible = new CCWin.SkinControl.SkinButton();
            this.btn_imReceiveMessageFail = new CCWin.SkinControl.SkinButton();
            this.btn_coursewareLoadFail = new CCWin.SkinControl.SkinButton();
            this.btn_coursewareInvisible = new CCWin.SkinControl.SkinButton();
            this.btn_hearNoSound = new CCWin.SkinControl.SkinButton();
            this.btn_classOffline = new CCWin.SkinControl.SkinButton();
            this.lbl_questionHintStr = new System.Windows.Forms.Label();
            this.panel_questionDecription = new System.Windows.Forms.Panel();
            this.panel_descriptionTextInput = new System.Windows.Forms.Panel();
            this.lbl_descriptionNums = new System.Windows.Forms.Label();
            this.textBox_description = new CCWin.SkinControl.SkinWaterTextBox();
            this.lbl_descriptionHint = new System.Windows.Forms.Label();
            this.btn_submit = new CCWin.SkinControl.SkinButton();
            this.panel_bottom = new System.Windows.Forms.Panel();
            this.btn_close = new CCWin.SkinControl.SkinButton();
            this.panel_questionShots = new System.Windows.Forms.Panel();
            this.panel_uploadLocalImage = new System.Windows.Forms.Panel();
            this.panel_replace = new System.Windows.Forms.Panel();
            this.lbl_questionShotsHint = new System.Windows.Forms.Label();
            this.lbl_questionShotsHintStr = new System.Windows.Forms.Label();
            this.panel_topBar.SuspendLayout();
            this.panel_questionEnum.SuspendLayout();
            this.panel_questionDecription.SuspendLayout();
            this.panel_descriptionTextInput.SuspendLayout();
            this.panel_bottom.SuspendLayout();
            this.panel_questionShots.SuspendLayout();
            this.panel_uploadLocalImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_topBar
            // 
            this.panel_topBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.panel_topBar.Controls.Add(this.bt_close);
            this.panel_topBar.Controls.Add(this.lbl_title);
            this.panel_topBar.Location = new System.Drawing.Point(0, 0);
            this.panel_topBar.Name = "panel_topBar";
            this.panel_topBar.Size = new System.Drawing.Size(473, 38);
            this.panel_topBar.TabIndex = 55;
            this.panel_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_topBar_MouseDown);
            // 
            // bt_close
            // 
            this.bt_close.BackColor = System.Drawing.Color.Transparent;
            this.bt_close.BackgroundImage = global::YxFudao_PC.Properties.Resources.close;
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bt_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Location = new System.Drawing.Point(433, 0);
            this.bt_close.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(40, 38);
            this.bt_close.TabIndex = 36;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // lbl_title
            // 
            this.lbl_title.AutoSize = true;
            this.lbl_title.BackColor = System.Drawing.Color.Transparent;
            this.lbl_title.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_title.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_title.ForeColor = System.Drawing.Color.White;
            this.lbl_title.Location = new System.Drawing.Point(16, 8);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(65, 20);
            this.lbl_title.TabIndex = 35;
            this.lbl_title.Text = "问题反馈";
            // 
            // lbl_questionHint
            // 
            this.lbl_questionHint.AutoSize = true;
            this.lbl_questionHint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_questionHint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_questionHint.Location = new System.Drawing.Point(16, 20);
            this.lbl_questionHint.Name = "lbl_questionHint";
            this.lbl_questionHint.Size = new System.Drawing.Size(104, 17);
            this.lbl_questionHint.TabIndex = 56;
            this.lbl_questionHint.Text = "请选择遇到的问题";
            // 
            // panel_questionEnum
            // 
            this.panel_questionEnum.Controls.Add(this.btn_otherQuestion);
            this.panel_questionEnum.Controls.Add(this.btn_writingTracesInvisible);
            this.panel_questionEnum.Controls.Add(this.btn_imReceiveMessageFail);
            this.panel_questionEnum.Controls.Add(this.btn_coursewareLoadFail);
            this.panel_questionEnum.Controls.Add(this.btn_coursewareInvisible);
            this.panel_questionEnum.Controls.Add(this.btn_hearNoSound);
            this.panel_questionEnum.Controls.Add(this.btn_classOffline);
            this.panel_questionEnum.Controls.Add(this.lbl_questionHint);
            this.panel_questionEnum.Controls.Add(this.lbl_questionHintStr);
            this.panel_questionEnum.Location = new System.Drawing.Point(0, 38);
            this.panel_questionEnum.Name = "panel_questionEnum";
            this.panel_questionEnum.Size = new System.Drawing.Size(473, 184);
            this.panel_questionEnum.TabIndex = 60;
            // 
            // btn_otherQuestion
            // 
            this.btn_otherQuestion.BackColor = System.Drawing.Color.Transparent;
            this.btn_otherQuestion.BaseColor = System.Drawing.Color.White;
            this.btn_otherQuestion.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_otherQuestion.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_otherQuestion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_otherQuestion.DownBack = null;
            this.btn_otherQuestion.DownBaseColor = System.Drawing.Color.Transparent;
            this.btn_otherQuestion.FadeGlow = false;
            this.btn_otherQuestion.FlatAppearance.BorderSize = 0;
            this.btn_otherQuestion.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_otherQuestion.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_otherQuestion.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_otherQuestion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btn_otherQuestion.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_otherQuestion.IsDrawGlass = false;
            this.btn_otherQuestion.Location = new System.Drawing.Point(20, 135);
            this.btn_otherQuestion.Margin = new System.Windows.Forms.Padding(0);
            this.btn_otherQuestion.MouseBack = null;
            this.btn_otherQuestion.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btn_otherQuestion.Name = "btn_otherQuestion";
            this.btn_otherQuestion.NormlBack = null;
            this.btn_otherQuestion.Radius = 30;
            this.btn_otherQuestion.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_otherQuestion.Size = new System.Drawing.Size(100, 32);
            this.btn_otherQuestion.TabIndex = 1021;
            this.btn_otherQuestion.TabStop = false;
            this.btn_otherQuestion.Tag = "";
            this.btn_otherQuestion.Text = "其他问题";
            this.btn_otherQuestion.UseVisualStyleBackColor = false;
            this.btn_otherQuestion.Click += new System.EventHandler(this.btn_question_Clcik);
            // 
            // btn_writingTracesInvisible
            // 
            this.btn_writingTracesInvisible.BackColor = System.Drawing.Color.Transparent;
            this.btn_writingTracesInvisible.BaseColor = System.Drawing.Color.White;
            this.btn_writingTracesInvisible.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_writingTracesInvisible.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_writingTracesInvisible.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_writingTracesInvisible.DownBack = null;
            this.btn_writingTracesInvisible.DownBaseColor = System.Drawing.Color.Transparent;
            this.btn_writingTracesInvisible.FadeGlow = false;
            this.btn_writingTracesInvisible.FlatAppearance.BorderSize = 0;
            this.btn_writingTracesInvisible.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_writingTracesInvisible.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_writingTracesInvisible.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_writingTracesInvisible.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btn_writingTracesInvisible.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_writingTracesInvisible.IsDrawGlass = false;
            this.btn_writingTracesInvisible.Location = new System.Drawing.Point(308, 93);
            this.btn_writingTracesInvisible.Margin = new System.Windows.Forms.Padding(0);
            this.btn_writingTracesInvisible.MouseBack = null;
            this.btn_writingTracesInvisible.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btn_writingTracesInvisible.Name = "btn_writingTracesInvisible";
            this.btn_writingTracesInvisible.NormlBack = null;
            this.btn_writingTracesInvisible.Radius = 30;
            this.btn_writingTracesInvisible.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_writingTracesInvisible.Size = new System.Drawing.Size(124, 32);
            this.btn_writingTracesInvisible.TabIndex = 1020;
            this.btn_writingTracesInvisible.TabStop = false;
            this.btn_writingTracesInvisible.Tag = "";
            this.btn_writingTracesInvisible.Text = "看不到书写痕迹";
            this.btn_writingTracesInvisible.UseVisualStyleBackColor = false;
            this.btn_writingTracesInvisible.Click += new System.EventHandler(this.btn_question_Clcik);
            // 
            // btn_imReceiveMessageFail
            // 
            this.btn_imReceiveMessageFail.BackColor = System.Drawing.Color.Transparent;
            this.btn_imReceiveMessageFail.BaseColor = System.Drawing.Color.White;
            this.btn_imReceiveMessageFail.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_imReceiveMessageFail.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_imReceiveMessageFail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_imReceiveMessageFail.DownBack = null;
            this.btn_imReceiveMessageFail.DownBaseColor = System.Drawing.Color.Transparent;
            this.btn_imReceiveMessageFail.FadeGlow = false;
            this.btn_imReceiveMessageFail.FlatAppearance.BorderSize = 0;
            this.btn_imReceiveMessageFail.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_imReceiveMessageFail.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_imReceiveMessageFail.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_imReceiveMessageFail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btn_imReceiveMessageFail.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_imReceiveMessageFail.IsDrawGlass = false;
            this.btn_imReceiveMessageFail.Location = new System.Drawing.Point(154, 93);
            this.btn_imReceiveMessageFail.Margin = new System.Windows.Forms.Padding(0);
            this.btn_imReceiveMessageFail.MouseBack = null;
            this.btn_imReceiveMessageFail.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btn_imReceiveMessageFail.Name = "btn_imReceiveMessageFail";
            this.btn_imReceiveMessageFail.NormlBack = null;
            this.btn_imReceiveMessageFail.Radius = 30;
            this.btn_imReceiveMessageFail.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_imReceiveMessageFail.Size = new System.Drawing.Size(144, 32);
            this.btn_imReceiveMessageFail.TabIndex = 1019;
            this.btn_imReceiveMessageFail.TabStop = false;
            this.btn_imReceiveMessageFail.Tag = "";
            this.btn_imReceiveMessageFail.Text = "收不到消息/不同步";
            this.btn_imReceiveMessageFail.UseVisualStyleBackColor = false;
            this.btn_imReceiveMessageFail.Click += new System.EventHandler(this.btn_question_Clcik);
            // 
            // btn_coursewareLoadFail
            // 
            this.btn_coursewareLoadFail.BackColor = System.Drawing.Color.Transparent;
            this.btn_coursewareLoadFail.BaseColor = System.Drawing.Color.White;
            this.btn_coursewareLoadFail.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_coursewareLoadFail.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_coursewareLoadFail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_coursewareLoadFail.DownBack = null;
            this.btn_coursewareLoadFail.DownBaseColor = System.Drawing.Color.Transparent;
            this.btn_coursewareLoadFail.FadeGlow = false;
            this.btn_coursewareLoadFail.FlatAppearance.BorderSize = 0;
            this.btn_coursewareLoadFail.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_coursewareLoadFail.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_coursewareLoadFail.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_coursewareLoadFail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btn_coursewareLoadFail.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_coursewareLoadFail.IsDrawGlass = false;
            this.btn_coursewareLoadFail.Location = new System.Drawing.Point(20, 93);
            this.btn_coursewareLoadFail.Margin = new System.Windows.Forms.Padding(0);
            this.btn_coursewareLoadFail.MouseBack = null;
            this.btn_coursewareLoadFail.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btn_coursewareLoadFail.Name = "btn_coursewareLoadFail";
            this.btn_coursewareLoadFail.NormlBack = null;
            this.btn_coursewareLoadFail.Radius = 30;
            this.btn_coursewareLoadFail.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_coursewareLoadFail.Size = new System.Drawing.Size(124, 32);
            this.btn_coursewareLoadFail.TabIndex = 1018;
            this.btn_coursewareLoadFail.TabStop = false;
            this.btn_coursewareLoadFail.Tag = "";
            this.btn_coursewareLoadFail.Text = "课件加载不出来";
            this.btn_coursewareLoadFail.UseVisualStyleBackColor = false;
            this.btn_coursewareLoadFail.Click += new System.EventHandler(this.btn_question_Clcik);
            // 
            // btn_coursewareInvisible
            // 
            this.btn_coursewareInvisible.BackColor = System.Drawing.Color.Transparent;
            this.btn_coursewareInvisible.BaseColor = System.Drawing.Color.White;
            this.btn_coursewareInvisible.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_coursewareInvisible.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_coursewareInvisible.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_coursewareInvisible.DownBack = null;
            this.btn_coursewareInvisible.DownBaseColor = System.Drawing.Color.Transparent;
            this.btn_coursewareInvisible.FadeGlow = false;
            this.btn_coursewareInvisible.FlatAppearance.BorderSize = 0;
            this.btn_coursewareInvisible.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_coursewareInvisible.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_coursewareInvisible.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_coursewareInvisible.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btn_coursewareInvisible.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_coursewareInvisible.IsDrawGlass = false;
            this.btn_coursewareInvisible.Location = new System.Drawing.Point(240, 51);
            this.btn_coursewareInvisible.Margin = new System.Windows.Forms.Padding(0);
            this.btn_coursewareInvisible.MouseBack = null;
            this.btn_coursewareInvisible.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btn_coursewareInvisible.Name = "btn_coursewareInvisible";
            this.btn_coursewareInvisible.NormlBack = null;
            this.btn_coursewareInvisible.Radius = 30;
            this.btn_coursewareInvisible.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_coursewareInvisible.Size = new System.Drawing.Size(100, 32);
            this.btn_coursewareInvisible.TabIndex = 1017;
            this.btn_coursewareInvisible.TabStop = false;
            this.btn_coursewareInvisible.Tag = "";
            this.btn_coursewareInvisible.Text = "看不到课件";
            this.btn_coursewareInvisible.UseVisualStyleBackColor = false;
            this.btn_coursewareInvisible.Click += new System.EventHandler(this.btn_question_Clcik);
            // 
            // btn_hearNoSound
            // 
            this.btn_hearNoSound.BackColor = System.Drawing.Color.Transparent;
            this.btn_hearNoSound.BaseColor = System.Drawing.Color.White;
            this.btn_hearNoSound.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_hearNoSound.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_hearNoSound.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_hearNoSound.DownBack = null;
            this.btn_hearNoSound.DownBaseColor = System.Drawing.Color.Transparent;
            this.btn_hearNoSound.FadeGlow = false;
            this.btn_hearNoSound.FlatAppearance.BorderSize = 0;
            this.btn_hearNoSound.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_hearNoSound.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_hearNoSound.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_hearNoSound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btn_hearNoSound.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_hearNoSound.IsDrawGlass = false;
            this.btn_hearNoSound.Location = new System.Drawing.Point(130, 51);
            this.btn_hearNoSound.Margin = new System.Windows.Forms.Padding(0);
            this.btn_hearNoSound.MouseBack = null;
            this.btn_hearNoSound.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btn_hearNoSound.Name = "btn_hearNoSound";
            this.btn_hearNoSound.NormlBack = null;
            this.btn_hearNoSound.Radius = 30;
            this.btn_hearNoSound.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_hearNoSound.Size = new System.Drawing.Size(100, 32);
            this.btn_hearNoSound.TabIndex = 1016;
            this.btn_hearNoSound.TabStop = false;
            this.btn_hearNoSound.Tag = "";
            this.btn_hearNoSound.Text = "听不见声音";
            this.btn_hearNoSound.UseVisualStyleBackColor = false;
            this.btn_hearNoSound.Click += new System.EventHandler(this.btn_question_Clcik);
            // 
            // btn_classOffline
            // 
            this.btn_classOffline.BackColor = System.Drawing.Color.Transparent;
            this.btn_classOffline.BaseColor = System.Drawing.Color.White;
            this.btn_classOffline.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.btn_classOffline.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_classOffline.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_classOffline.DownBack = null;
            this.btn_classOffline.DownBaseColor = System.Drawing.Color.Transparent;
            this.btn_classOffline.FadeGlow = false;
            this.btn_classOffline.FlatAppearance.BorderSize = 0;
            this.btn_classOffline.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_classOffline.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_classOffline.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btn_classOffline.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btn_classOffline.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_classOffline.IsDrawGlass = false;
            this.btn_classOffline.Location = new System.Drawing.Point(19, 51);
            this.btn_classOffline.Margin = new System.Windows.Forms.Padding(0);
            this.btn_classOffline.MouseBack = null;
            this.btn_classOffline.MouseBaseColor = System.Drawing.Color.Transparent;
            this.btn_classOffline.Name = "btn_classOffline";
            this.btn_classOffline.NormlBack = null;
            this.btn_classOffline.Radius = 30;
            this.btn_classOffline.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_classOffline.Size = new System.Drawing.Size(100, 32);
            this.btn_classOffline.TabIndex = 1015;
            this.btn_classOffline.TabStop = false;
            this.btn_classOffline.Tag = "";
            this.btn_classOffline.Text = "上课中断线";
            this.btn_classOffline.UseVisualStyleBackColor = false;
            this.btn_classOffline.Click += new System.EventHandler(this.btn_question_Clcik);
            // 
            // lbl_questionHintStr
            // 
            this.lbl_questionHintStr.AutoSize = true;
            this.lbl_questionHintStr.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_questionHintStr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.lbl_questionHintStr.Location = new System.Drawing.Point(110, 20);
            this.lbl_questionHintStr.Name = "lbl_questionHintStr";
            this.lbl_questionHintStr.Size = new System.Drawing.Size(87, 17);
            this.lbl_questionHintStr.TabIndex = 60;
            this.lbl_questionHintStr.Text = "（最多选2个）";
            // 
            // panel_questionDecription
            // 
            this.panel_questionDecription.Controls.Add(this.panel_descriptionTextInput);
            this.panel_questionDecription.Controls.Add(this.lbl_descriptionHint);
            this.panel_questionDecription.Location = new System.Drawing.Point(0, 222);
            this.panel_questionDecription.Name = "panel_questionDecription";
            this.panel_questionDecription.Size = new System.Drawing.Size(473, 152);
            this.panel_questionDecription.TabIndex = 61;
            // 
            // panel_descriptionTextInput
            // 
            this.panel_descriptionTextInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_descriptionTextInput.Controls.Add(this.lbl_descriptionNums);
            this.panel_descriptionTextInput.Controls.Add(this.textBox_description);
            this.panel_descriptionTextInput.Location = new System.Drawing.Point(20, 34);
            this.panel_descriptionTextInput.Name = "panel_descriptionTextInput";
            this.panel_descriptionTextInput.Size = new System.Drawing.Size(430, 100);
            this.panel_descriptionTextInput.TabIndex = 60;
            this.panel_descriptionTextInput.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_descriptionTextInput_Paint);
            // 
            // lbl_descriptionNums
            // 
            this.lbl_descriptionNums.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_descriptionNums.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.lbl_descriptionNums.Location = new System.Drawing.Point(360, 77);
            this.lbl_descriptionNums.Name = "lbl_descriptionNums";
            this.lbl_descriptionNums.Size = new System.Drawing.Size(62, 17);
            this.lbl_descriptionNums.TabIndex = 61;
            this.lbl_descriptionNums.Text = "0/100";
            this.lbl_descriptionNums.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_description
            // 
            this.textBox_description.BackColor = System.Drawing.Color.White;
            this.textBox_description.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_description.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBox_description.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(177)))), ((int)(((byte)(177)))));
            this.textBox_description.Location = new System.Drawing.Point(10, 10);
            this.textBox_description.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_description.Multiline = true;
            this.textBox_description.Name = "textBox_description";
            this.textBox_description.Size = new System.Drawing.Size(410, 80);
            this.textBox_description.TabIndex = 58;
            this.textBox_description.Text = "请输入问题的具体描述";
            this.textBox_description.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(177)))), ((int)(((byte)(177)))));
            this.textBox_description.WaterText = "";
            this.textBox_description.TextChanged += new System.EventHandler(this.textBox_description_TextChanged);
            this.textBox_description.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBox_description_MouseDown);
            // 
            // lbl_descriptionHint
            // 
            this.lbl_descriptionHint.AutoSize = true;
            this.lbl_descriptionHint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_descriptionHint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lbl_descriptionHint.Location = new System.Drawing.Point(16, 4);
            this.lbl_descriptionHint.Name = "lbl_descriptionHint";
            this.lbl_descriptionHint.Size = new System.Drawing.Size(56, 17);
            this.lbl_descriptionHint.TabIndex = 57;
            this.lbl_descriptionHint.Text = "详情描述";
            // 
            // btn_submit
            // 
            this.btn_submit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_submit.BackColor = System.Drawing.Color.Transparent;
            this.btn_submit.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_submit.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_submit.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_submit.DownBack = null;
            this.btn_submit.FadeGlow = false;
            this.btn_submit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.btn_submit.ForeColor = System.Drawing.Color.White;
            this.btn_submit.GlowColor = System.Drawing.Color.Transparent;
            this.btn_submit.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_submit.IsDrawGlass = false;
            this.btn_submit.Location = new System.Drawing.Point(386, 8);
            this.btn_submit.MouseBack = null;
            this.btn_submit.Name = "btn_submit";
            this.btn_submit.NormlBack = null;
            this.btn_submit.Radius = 4;
            this.btn_submit.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_submit.Size = new System.Drawing.Size(64, 26);
            this.btn_submit.TabIndex = 62;
            this.btn_submit.Text = "提交";
            this.btn_submit.UseVisualStyleBackColor = false;
            this.btn_submit.Click += new System.EventHandler(this.btn_submit_Click);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_bottom.Controls.Add(this.btn_close);
            this.panel_bottom.Controls.Add(this.btn_submit);
            this.panel_bottom.Location = new System.Drawing.Point(0, 502);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(473, 47);
            this.panel_bottom.TabIndex = 63;
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.BackColor = System.Drawing.Color.Transparent;
            this.btn_close.BaseColor = System.Drawing.Color.White;
            this.btn_close.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.btn_close.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_close.DownBack = null;
            this.btn_close.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.btn_close.FadeGlow = false;
            this.btn_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.btn_close.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.btn_close.GlowColor = System.Drawing.Color.Transparent;
            this.btn_close.InnerBorderColor = System.Drawing.Color.White;
            this.btn_close.IsDrawGlass = false;
            this.btn_close.Location = new System.Drawing.Point(304, 8);
            this.btn_close.MouseBack = null;
            this.btn_close.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.btn_close.Name = "btn_close";
            this.btn_close.NormlBack = null;
            this.btn_close.Radius = 4;
            this.btn_close.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_close.Size = new System.Drawing.Size(64, 26);
            this.btn_close.TabIndex = 63;
            this.btn_close.Text = "关闭";
            this.btn_close.UseVisualStyleBackColor = false;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // panel_questionShots
            // 
            this.panel_questionShots.Controls.Add(this.panel_uploadLocalImage);
            this.panel_questionShots.Controls.Add(this.lbl_questionShotsHint);
            this.panel_questionShots.Controls.Add(this.lbl_questionShotsHintStr);
            this.panel_questionShots.Location = new System.Drawing.Point(0, 372);
            this.panel_questionShots.Name = "panel_questionShots";
            this.panel_questionShots.Size = new System.Drawing.Size(473, 129);
            this.panel_questionShots.TabIndex = 64;
            // 
            // panel_uploadLocalImage
            // 
            this.panel_uploadLocalImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.panel_uploadLocalImage.BackgroundImage = global::YxFudao_PC.Properties.Resources.icon_shangchuan;
            this.panel_uploadLocalImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_uploadLocalImage.Controls.Add(this.panel_replace);
            this.panel_uploadLocalImage.Location = new System.Drawing.Point(20, 34);
            this.panel_uploadLocalImage.Name = "panel_uploadLocalImage";
            this.panel_uploadLocalImage.Size = new System.Drawing.Size(80, 80);
            this.panel_uploadLocalImage.TabIndex = 64;
            this.panel_uploadLocalImage.Click += new System.EventHandler(this.panel_uploadLocalImage_Click);
            // 
            // panel_replace
            // 
            this.panel_replace.BackColor = System.Drawing.Color.Transparent;
            this.panel_replace.BackgroundImage = global::YxFudao_PC.Properties.Resources.icon_shangchu;
            this.panel_replace.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_replace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_replace.Location = new System.Drawing.Point(0, 0);
            this.panel_replace.Name = "panel_replace";
            this.panel_replace.Size = new System.Drawing.Size(80, 80);
            this.panel_replace.TabIndex = 65;
            this.panel_replace.Click += new System.EventHandler(this.panel_uploadLocalImage_Click);
            // 
            // lbl_questionShotsHint
            // 
            this.lbl_questionShotsHint.AutoSize = true;
            this.lbl_questionShotsHint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_questionShotsHint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.lbl_questionShotsHint.Location = new System.Drawing.Point(16, 5);
            this.lbl_questionShotsHint.Name = "lbl_questionShotsHint";
            this.lbl_questionShotsHint.Size = new System.Drawing.Size(80, 17);
            this.lbl_questionShotsHint.TabIndex = 58;
            this.lbl_questionShotsHint.Text = "相关问题截图";
            // 
            // lbl_questionShotsHintStr
            // 
            this.lbl_questionShotsHintStr.AutoSize = true;
            this.lbl_questionShotsHintStr.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_questionShotsHintStr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.lbl_questionShotsHintStr.Location = new System.Drawing.Point(90, 5);
            this.lbl_questionShotsHintStr.Name = "lbl_questionShotsHintStr";
            this.lbl_questionShotsHintStr.Size = new System.Drawing.Size(297, 17);
            this.lbl_questionShotsHintStr.TabIndex = 61;
            this.lbl_questionShotsHintStr.Text = "（注：图片大小不超过1M，图片格式限于jpg，png）";
            // 
            // FrmClassFeedback
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(473, 550);
            this.ControlBox = false;
            this.Controls.Add(this.panel_questionShots);
            this.Controls.Add(this.panel_bottom);
            this.Controls.Add(this.panel_questionDecription);
            this.Controls.Add(this.panel_questionEnum);
            this.Controls.Add(this.panel_topBar);
            this.MaximumSize = new System.Drawing.Size(473, 550);
            this.MinimumSize = new System.Drawing.Size(473, 550);
            this.Name = "FrmClassFeedback";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Activated += new System.EventHandler(this.FrmClassFeedback_Activated);
            this.panel_topBar.ResumeLayout(false);
            this.panel_topBar.PerformLayout();
            this.panel_questionEnum.ResumeLayout(false);
            this.panel_questionEnum.PerformLayout();
            this.panel_questionDecription.ResumeLayout(false);
            this.panel_questionDecription.PerformLayout();
            this.panel_descriptionTextInput.ResumeLayout(false);
            this.panel_descriptionTextInput.PerformLayout();
            this.panel_bottom.ResumeLayout(false);
            this.panel_questionShots.ResumeLayout(false);
            this.panel_questionShots.PerformLayout();
            this.panel_uploadLocalImage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel_topBar;
        private System.Windows.Forms.Label lbl_title;
        private System.Windows.Forms.Label lbl_questionHint;
        private System.Windows.Forms.Panel panel_questionEnum;
        private System.Windows.Forms.Panel panel_questionDecription;
        private System.Windows.Forms.Label lbl_descriptionHint;
        private System.Windows.Forms.Panel panel_descriptionTextInput;
        public CCWin.SkinControl.SkinWaterTextBox textBox_description;
        private CCWin.SkinControl.SkinButton btn_submit;
        private System.Windows.Forms.Panel panel_bottom;
        private System.Windows.Forms.Label lbl_questionHintStr;
        private CCWin.SkinControl.SkinButton btn_close;
        private System.Windows.Forms.Panel panel_questionShots;
        private CCWin.SkinControl.SkinButton btn_otherQuestion;
        private CCWin.SkinControl.SkinButton btn_writingTracesInvisible;
        private CCWin.SkinControl.SkinButton btn_imReceiveMessageFail;
        private CCWin.SkinControl.SkinButton btn_coursewareLoadFail;
        private CCWin.SkinControl.SkinButton btn_coursewareInvisible;
        private CCWin.SkinControl.SkinButton btn_hearNoSound;
        private CCWin.SkinControl.SkinButton btn_classOffline;
        private System.Windows.Forms.Label lbl_questionShotsHint;
        private System.Windows.Forms.Label lbl_questionShotsHintStr;
        private System.Windows.Forms.Button bt_close;
        private System.Windows.Forms.Panel panel_uploadLocalImage;
        private System.Windows.Forms.Panel panel_replace;
        private System.Windows.Forms.Label lbl_descriptionNums;
    }
}
