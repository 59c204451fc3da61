namespace YxFudao_PC
{
    partial class FrmLogin
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLogin));
            this.bt_login = new CCWin.SkinControl.SkinButton();
            this.p_capsLock = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.p_plzInputPwd = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.p_plzInputUser = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cB_autoLogin = new CCWin.SkinControl.SkinCheckBox();
            this.pictureBox_Title = new System.Windows.Forms.PictureBox();
            this.bt_close = new System.Windows.Forms.Button();
            this.cB_remPwd = new CCWin.SkinControl.SkinCheckBox();
            this.p_password = new System.Windows.Forms.Panel();
            this.tB_password = new System.Windows.Forms.TextBox();
            this.p_userName = new System.Windows.Forms.Panel();
            this.tB_account = new System.Windows.Forms.TextBox();
            this.l_register = new System.Windows.Forms.Label();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.label_back = new System.Windows.Forms.Label();
            this.lbl_ForgetPwd = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl_contactInfo = new System.Windows.Forms.Label();
            this.lbl_Errorinfo = new System.Windows.Forms.Label();
            this.lbl_version = new System.Windows.Forms.Label();
            this.panel_Title = new System.Windows.Forms.Panel();
            this.pictureBox_logo = new System.Windows.Forms.PictureBox();
            this.p_capsLock.SuspendLayout();
            this.p_plzInputPwd.SuspendLayout();
            this.p_plzInputUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Title)).BeginInit();
            this.p_password.SuspendLayout();
            this.p_userName.SuspendLayout();
            this.p_topBar.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_Title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).BeginInit();
            this.SuspendLayout();
            // 
            // bt_login
            // 
            this.bt_login.BackColor = System.Drawing.Color.Transparent;
            this.bt_login.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.bt_login.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.bt_login.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.bt_login.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_login.DownBack = null;
            this.bt_login.DownBaseColor = System.Drawing.Color.DodgerBlue;
            this.bt_login.FadeGlow = false;
            this.bt_login.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_login.ForeColor = System.Drawing.Color.White;
            this.bt_login.GlowColor = System.Drawing.Color.DodgerBlue;
            this.bt_login.InnerBorderColor = System.Drawing.Color.Transparent;
            this.bt_login.IsDrawGlass = false;
            this.bt_login.Location = new System.Drawing.Point(30, 302);
            this.bt_login.MouseBack = null;
            this.bt_login.MouseBaseColor = System.Drawing.Color.SkyBlue;
            this.bt_login.Name = "bt_login";
            this.bt_login.NormlBack = null;
            this.bt_login.Radius = 4;
            this.bt_login.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.bt_login.Size = new System.Drawing.Size(340, 40);
            this.bt_login.TabIndex = 100;
            this.bt_login.TabStop = false;
            this.bt_login.Text = "登录";
            this.bt_login.UseVisualStyleBackColor = false;
            this.bt_login.Click += new System.EventHandler(this.bt_login_Click);
            // 
            // p_capsLock
            // 
            this.p_capsLock.BackColor = System.Drawing.Color.Transparent;
            this.p_capsLock.BackgroundImage = global::YxFudao_PC.Properties.Resources.hint2;
            this.p_capsLock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.p_capsLock.Controls.Add(this.label3);
            this.p_capsLock.Location = new System.Drawing.Point(30, 135);
            this.p_capsLock.Name = "p_capsLock";
            this.p_capsLock.Size = new System.Drawing.Size(121, 43);
            this.p_capsLock.TabIndex = 17;
            this.p_capsLock.Paint += new System.Windows.Forms.PaintEventHandler(this.p_capsLock_Paint);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(9, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "大写锁定已打开";
            // 
            // p_plzInputPwd
            // 
            this.p_plzInputPwd.AutoSize = true;
            this.p_plzInputPwd.BackColor = System.Drawing.Color.Transparent;
            this.p_plzInputPwd.BackgroundImage = global::YxFudao_PC.Properties.Resources.hint1;
            this.p_plzInputPwd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.p_plzInputPwd.Controls.Add(this.label1);
            this.p_plzInputPwd.Location = new System.Drawing.Point(30, 184);
            this.p_plzInputPwd.Name = "p_plzInputPwd";
            this.p_plzInputPwd.Size = new System.Drawing.Size(158, 41);
            this.p_plzInputPwd.TabIndex = 17;
            this.p_plzInputPwd.Paint += new System.Windows.Forms.PaintEventHandler(this.p_plzInputPwd_Paint);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(11, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "请输入密码后再登录";
            // 
            // p_plzInputUser
            // 
            this.p_plzInputUser.AutoSize = true;
            this.p_plzInputUser.BackColor = System.Drawing.Color.Transparent;
            this.p_plzInputUser.BackgroundImage = global::YxFudao_PC.Properties.Resources.hint1;
            this.p_plzInputUser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.p_plzInputUser.Controls.Add(this.label2);
            this.p_plzInputUser.Location = new System.Drawing.Point(60, 59);
            this.p_plzInputUser.Name = "p_plzInputUser";
            this.p_plzInputUser.Size = new System.Drawing.Size(159, 40);
            this.p_plzInputUser.TabIndex = 17;
            this.p_plzInputUser.Paint += new System.Windows.Forms.PaintEventHandler(this.p_plzInputUser_Paint);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(12, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(135, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "请输入账号后再登录";
            // 
            // cB_autoLogin
            // 
            this.cB_autoLogin.AutoSize = true;
            this.cB_autoLogin.BackColor = System.Drawing.Color.Transparent;
            this.cB_autoLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cB_autoLogin.BaseColor = System.Drawing.Color.LightGray;
            this.cB_autoLogin.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cB_autoLogin.DefaultCheckButtonWidth = 14;
            this.cB_autoLogin.DownBack = null;
            this.cB_autoLogin.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cB_autoLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.cB_autoLogin.LightEffectBack = System.Drawing.Color.Gainsboro;
            this.cB_autoLogin.Location = new System.Drawing.Point(148, 256);
            this.cB_autoLogin.MouseBack = null;
            this.cB_autoLogin.Name = "cB_autoLogin";
            this.cB_autoLogin.NormlBack = null;
            this.cB_autoLogin.SelectedDownBack = global::YxFudao_PC.Properties.Resources.checkSelected;
            this.cB_autoLogin.SelectedMouseBack = global::YxFudao_PC.Properties.Resources.checkSelected;
            this.cB_autoLogin.SelectedNormlBack = global::YxFudao_PC.Properties.Resources.checkSelected;
            this.cB_autoLogin.Size = new System.Drawing.Size(84, 24);
            this.cB_autoLogin.TabIndex = 15;
            this.cB_autoLogin.TabStop = false;
            this.cB_autoLogin.Text = "自动登录";
            this.cB_autoLogin.UseVisualStyleBackColor = false;
            this.cB_autoLogin.CheckedChanged += new System.EventHandler(this.cB_autoLogin_CheckedChanged);
            this.cB_autoLogin.Click += new System.EventHandler(this.cB_autoLogin_Click);
            // 
            // pictureBox_Title
            // 
            this.pictureBox_Title.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_Title.Image = global::YxFudao_PC.Properties.Resources.好分数辅导logo登录注册;
            this.pictureBox_Title.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_Title.Name = "pictureBox_Title";
            this.pictureBox_Title.Size = new System.Drawing.Size(245, 58);
            this.pictureBox_Title.TabIndex = 12;
            this.pictureBox_Title.TabStop = false;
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
            this.bt_close.Location = new System.Drawing.Point(375, 13);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(17, 16);
            this.bt_close.TabIndex = 9;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            this.bt_close.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bt_close_MouseDown);
            this.bt_close.MouseLeave += new System.EventHandler(this.bt_close_MouseLeave);
            this.bt_close.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bt_close_MouseMove);
            // 
            // cB_remPwd
            // 
            this.cB_remPwd.AutoSize = true;
            this.cB_remPwd.BackColor = System.Drawing.Color.Transparent;
            this.cB_remPwd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cB_remPwd.BaseColor = System.Drawing.Color.LightGray;
            this.cB_remPwd.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cB_remPwd.DefaultCheckButtonWidth = 14;
            this.cB_remPwd.DownBack = null;
            this.cB_remPwd.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cB_remPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.cB_remPwd.LightEffectBack = System.Drawing.Color.Gainsboro;
            this.cB_remPwd.Location = new System.Drawing.Point(30, 256);
            this.cB_remPwd.MouseBack = null;
            this.cB_remPwd.Name = "cB_remPwd";
            this.cB_remPwd.NormlBack = null;
            this.cB_remPwd.SelectedDownBack = global::YxFudao_PC.Properties.Resources.checkSelected;
            this.cB_remPwd.SelectedMouseBack = global::YxFudao_PC.Properties.Resources.checkSelected;
            this.cB_remPwd.SelectedNormlBack = global::YxFudao_PC.Properties.Resources.checkSelected;
            this.cB_remPwd.Size = new System.Drawing.Size(84, 24);
            this.cB_remPwd.TabIndex = 15;
            this.cB_remPwd.TabStop = false;
            this.cB_remPwd.Text = "记住密码";
            this.cB_remPwd.UseVisualStyleBackColor = false;
            this.cB_remPwd.CheckedChanged += new System.EventHandler(this.cB_remPwd_CheckedChanged);
            this.cB_remPwd.Click += new System.EventHandler(this.cB_remPwd_Click);
            // 
            // p_password
            // 
            this.p_password.BackgroundImage = global::YxFudao_PC.Properties.Resources.input_password;
            this.p_password.Controls.Add(this.tB_password);
            this.p_password.Location = new System.Drawing.Point(30, 196);
            this.p_password.Name = "p_password";
            this.p_password.Size = new System.Drawing.Size(340, 40);
            this.p_password.TabIndex = 1;
            this.p_password.Click += new System.EventHandler(this.p_password_Click);
            // 
            // tB_password
            // 
            this.tB_password.BackColor = System.Drawing.Color.White;
            this.tB_password.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_password.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_password.ForeColor = System.Drawing.Color.Black;
            this.tB_password.Location = new System.Drawing.Point(44, 10);
            this.tB_password.Name = "tB_password";
            this.tB_password.Size = new System.Drawing.Size(253, 20);
            this.tB_password.TabIndex = 0;
            this.tB_password.UseSystemPasswordChar = true;
            this.tB_password.TextChanged += new System.EventHandler(this.tB_password_TextChanged);
            this.tB_password.Enter += new System.EventHandler(this.tB_password_Enter);
            this.tB_password.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tB_password_KeyDown);
            this.tB_password.Leave += new System.EventHandler(this.tB_password_Leave);
            // 
            // p_userName
            // 
            this.p_userName.BackgroundImage = global::YxFudao_PC.Properties.Resources.input_user;
            this.p_userName.Controls.Add(this.tB_account);
            this.p_userName.Location = new System.Drawing.Point(30, 142);
            this.p_userName.Name = "p_userName";
            this.p_userName.Size = new System.Drawing.Size(340, 40);
            this.p_userName.TabIndex = 0;
            this.p_userName.Click += new System.EventHandler(this.p_userName_Click);
            // 
            // tB_account
            // 
            this.tB_account.BackColor = System.Drawing.Color.White;
            this.tB_account.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tB_account.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tB_account.ForeColor = System.Drawing.Color.Black;
            this.tB_account.Location = new System.Drawing.Point(44, 11);
            this.tB_account.Name = "tB_account";
            this.tB_account.Size = new System.Drawing.Size(253, 20);
            this.tB_account.TabIndex = 0;
            this.tB_account.TextChanged += new System.EventHandler(this.tB_account_TextChanged);
            this.tB_account.Enter += new System.EventHandler(this.tB_account_Enter);
            this.tB_account.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tB_account_KeyDown);
            this.tB_account.Leave += new System.EventHandler(this.tB_account_Leave);
            // 
            // l_register
            // 
            this.l_register.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.l_register.AutoSize = true;
            this.l_register.BackColor = System.Drawing.Color.Transparent;
            this.l_register.Cursor = System.Windows.Forms.Cursors.Hand;
            this.l_register.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.l_register.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.l_register.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.l_register.Location = new System.Drawing.Point(278, 9);
            this.l_register.Name = "l_register";
            this.l_register.Size = new System.Drawing.Size(65, 20);
            this.l_register.TabIndex = 18;
            this.l_register.Text = "注册账号";
            this.l_register.Click += new System.EventHandler(this.l_register_Click);
            // 
            // p_topBar
            // 
            this.p_topBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.p_topBar.Controls.Add(this.label_back);
            this.p_topBar.Location = new System.Drawing.Point(1, 1);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(398, 42);
            this.p_topBar.TabIndex = 20;
            // 
            // label_back
            // 
            this.label_back.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_back.AutoSize = true;
            this.label_back.BackColor = System.Drawing.Color.Transparent;
            this.label_back.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_back.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label_back.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label_back.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.label_back.Location = new System.Drawing.Point(3, 10);
            this.label_back.Name = "label_back";
            this.label_back.Size = new System.Drawing.Size(103, 20);
            this.label_back.TabIndex = 1002;
            this.label_back.Text = "<返回角色选择";
            this.label_back.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_back.Click += new System.EventHandler(this.label_back_Click);
            // 
            // lbl_ForgetPwd
            // 
            this.lbl_ForgetPwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_ForgetPwd.AutoSize = true;
            this.lbl_ForgetPwd.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ForgetPwd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_ForgetPwd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_ForgetPwd.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_ForgetPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.lbl_ForgetPwd.Location = new System.Drawing.Point(309, 256);
            this.lbl_ForgetPwd.Name = "lbl_ForgetPwd";
            this.lbl_ForgetPwd.Size = new System.Drawing.Size(79, 20);
            this.lbl_ForgetPwd.TabIndex = 1002;
            this.lbl_ForgetPwd.Text = "忘记密码？";
            this.lbl_ForgetPwd.Click += new System.EventHandler(this.lbl_ForgetPwd_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.l_register);
            this.panel1.Controls.Add(this.lbl_contactInfo);
            this.panel1.Location = new System.Drawing.Point(30, 360);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(340, 37);
            this.panel1.TabIndex = 1004;
            // 
            // lbl_contactInfo
            // 
            this.lbl_contactInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_contactInfo.Location = new System.Drawing.Point(0, 9);
            this.lbl_contactInfo.Name = "lbl_contactInfo";
            this.lbl_contactInfo.Size = new System.Drawing.Size(338, 20);
            this.lbl_contactInfo.TabIndex = 1008;
            this.lbl_contactInfo.Text = "登录问题请联系客服人员400-000-0000";
            this.lbl_contactInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Errorinfo
            // 
            this.lbl_Errorinfo.AutoSize = true;
            this.lbl_Errorinfo.ForeColor = System.Drawing.Color.Red;
            this.lbl_Errorinfo.Location = new System.Drawing.Point(30, 284);
            this.lbl_Errorinfo.Name = "lbl_Errorinfo";
            this.lbl_Errorinfo.Size = new System.Drawing.Size(53, 12);
            this.lbl_Errorinfo.TabIndex = 1006;
            this.lbl_Errorinfo.Text = "错误信息";
            // 
            // lbl_version
            // 
            this.lbl_version.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbl_version.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lbl_version.Location = new System.Drawing.Point(4, 400);
            this.lbl_version.Name = "lbl_version";
            this.lbl_version.Size = new System.Drawing.Size(392, 12);
            this.lbl_version.TabIndex = 1007;
            this.lbl_version.Text = "V1.0.0.0-测试版";
            this.lbl_version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_version.Visible = false;
            // 
            // panel_Title
            // 
            this.panel_Title.Controls.Add(this.pictureBox_logo);
            this.panel_Title.Controls.Add(this.pictureBox_Title);
            this.panel_Title.Location = new System.Drawing.Point(90, 49);
            this.panel_Title.Name = "panel_Title";
            this.panel_Title.Size = new System.Drawing.Size(245, 58);
            this.panel_Title.TabIndex = 1008;
            // 
            // pictureBox_logo
            // 
            this.pictureBox_logo.Image = global::YxFudao_PC.Properties.Resources.登录logo;
            this.pictureBox_logo.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_logo.Name = "pictureBox_logo";
            this.pictureBox_logo.Size = new System.Drawing.Size(54, 55);
            this.pictureBox_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_logo.TabIndex = 1009;
            this.pictureBox_logo.TabStop = false;
            // 
            // FrmLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 416);
            this.CloseBoxSize = new System.Drawing.Size(0, 0);
            this.Controls.Add(this.panel_Title);
            this.Controls.Add(this.p_capsLock);
            this.Controls.Add(this.lbl_ForgetPwd);
            this.Controls.Add(this.lbl_Errorinfo);
            this.Controls.Add(this.lbl_version);
            this.Controls.Add(this.cB_autoLogin);
            this.Controls.Add(this.cB_remPwd);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.p_plzInputPwd);
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.bt_login);
            this.Controls.Add(this.p_password);
            this.Controls.Add(this.p_userName);
            this.Controls.Add(this.p_topBar);
            this.Controls.Add(this.p_plzInputUser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(400, 416);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 416);
            this.Name = "FrmLogin";
            this.Radius = 1;
            this.RoundStyle = CCWin.SkinClass.RoundStyle.None;
            this.ShowDrawIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "好分数辅导";
            this.Load += new System.EventHandler(this.loginForm_Load);
            this.Shown += new System.EventHandler(this.FrmLogin_Shown);
            this.p_capsLock.ResumeLayout(false);
            this.p_capsLock.PerformLayout();
            this.p_plzInputPwd.ResumeLayout(false);
            this.p_plzInputPwd.PerformLayout();
            this.p_plzInputUser.ResumeLayout(false);
            this.p_plzInputUser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Title)).EndInit();
            this.p_password.ResumeLayout(false);
            this.p_password.PerformLayout();
            this.p_userName.ResumeLayout(false);
            this.p_userName.PerformLayout();
            this.p_topBar.ResumeLayout(false);
            this.p_topBar.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_Title.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox_Title;
        private System.Windows.Forms.Button bt_close;
        private CCWin.SkinControl.SkinCheckBox cB_autoLogin;
        private CCWin.SkinControl.SkinButton bt_login;
        private CCWin.SkinControl.SkinCheckBox cB_remPwd;
        private System.Windows.Forms.Panel p_password;
        private System.Windows.Forms.Panel p_userName;
        private System.Windows.Forms.TextBox tB_account;
        private System.Windows.Forms.Panel p_plzInputPwd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel p_capsLock;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tB_password;
        private System.Windows.Forms.Label l_register;
        private System.Windows.Forms.Panel p_topBar;
        private System.Windows.Forms.Label lbl_ForgetPwd;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbl_Errorinfo;
        private System.Windows.Forms.Label lbl_version;
        private System.Windows.Forms.Label lbl_contactInfo;
        private System.Windows.Forms.Panel panel_Title;
        private System.Windows.Forms.PictureBox pictureBox_logo;
        private System.Windows.Forms.Label label_back;
    }
}
