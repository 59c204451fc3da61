using System;
namespace sellaVio
{
    partial class FrmLogin
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private readonly static object loginLock = new object();
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.bt_close = new System.Windows.Forms.Button();
            this.cB_remPwd = new CCWin.SkinControl.SkinCheckBox();
            this.p_password = new System.Windows.Forms.Panel();
            this.tB_password = new System.Windows.Forms.TextBox();
            this.p_userName = new System.Windows.Forms.Panel();
            this.tB_account = new System.Windows.Forms.TextBox();
            this.l_register = new System.Windows.Forms.Label();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.lbl_ForgetPwd = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl_Errorinfo = new System.Windows.Forms.Label();
            this.lbl_version = new System.Windows.Forms.Label();
            this.panelEx5 = new sellaVio.View.CommonContrls.PanelEx();
            this.Panel_Parent = new sellaVio.View.CommonContrls.PanelEx();
            this.bt_Parent = new System.Windows.Forms.Button();
            this.panel_Teacher = new sellaVio.View.CommonContrls.PanelEx();
            this.btn_Teacher = new System.Windows.Forms.Button();
            this.Panel_Stu = new sellaVio.View.CommonContrls.PanelEx();
            this.bt_stu = new System.Windows.Forms.Button();
            this.lbl_contactInfo = new System.Windows.Forms.Label();
            this.p_capsLock.SuspendLayout();
            this.p_plzInputPwd.SuspendLayout();
            this.p_plzInputUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.p_password.SuspendLayout();
            this.p_userName.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.Panel_Parent.SuspendLayout();
            this.panel_Teacher.SuspendLayout();
            this.Panel_Stu.SuspendLayout();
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
            this.bt_login.Location = new System.Drawing.Point(30, 314);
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
            this.p_capsLock.BackgroundImage = global::sellaVio.Properties.Resources.hint2;
            this.p_capsLock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.p_capsLock.Controls.Add(this.label3);
            this.p_capsLock.Location = new System.Drawing.Point(22, 152);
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
            this.p_plzInputPwd.BackgroundImage = global::sellaVio.Properties.Resources.hint1;
            this.p_plzInputPwd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.p_plzInputPwd.Controls.Add(this.label1);
            this.p_plzInputPwd.Location = new System.Drawing.Point(7, 219);
            this.p_plzInputPwd.Name = "p_plzInputPwd";
            this.p_plzInputPwd.Size = new System.Drawing.Size(149, 41);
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
            this.p_plzInputUser.BackgroundImage = global::sellaVio.Properties.Resources.hint1;
            this.p_plzInputUser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.p_plzInputUser.Controls.Add(this.label2);
            this.p_plzInputUser.Location = new System.Drawing.Point(60, 59);
            this.p_plzInputUser.Name = "p_plzInputUser";
            this.p_plzInputUser.Size = new System.Drawing.Size(152, 40);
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
            this.cB_autoLogin.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cB_autoLogin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.cB_autoLogin.LightEffectBack = System.Drawing.Color.Gainsboro;
            this.cB_autoLogin.Location = new System.Drawing.Point(81, 0);
            this.cB_autoLogin.MouseBack = null;
            this.cB_autoLogin.Name = "cB_autoLogin";
            this.cB_autoLogin.NormlBack = null;
            this.cB_autoLogin.SelectedDownBack = global::sellaVio.Properties.Resources.checkSelected;
            this.cB_autoLogin.SelectedMouseBack = global::sellaVio.Properties.Resources.checkSelected;
            this.cB_autoLogin.SelectedNormlBack = global::sellaVio.Properties.Resources.checkSelected;
            this.cB_autoLogin.Size = new System.Drawing.Size(75, 21);
            this.cB_autoLogin.TabIndex = 15;
            this.cB_autoLogin.TabStop = false;
            this.cB_autoLogin.Text = "自动登录";
            this.cB_autoLogin.UseVisualStyleBackColor = false;
            this.cB_autoLogin.CheckedChanged += new System.EventHandler(this.cB_autoLogin_CheckedChanged);
            this.cB_autoLogin.Click += new System.EventHandler(this.cB_autoLogin_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Image = global::sellaVio.Properties.Resources.好分数辅导logo登录注册2;
            this.pictureBox1.Location = new System.Drawing.Point(80, 36);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(245, 63);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // bt_close
            // 
            this.bt_close.AutoSize = true;
            this.bt_close.BackColor = System.Drawing.Color.Transparent;
            this.bt_close.BackgroundImage = global::sellaVio.Properties.Resources.closeDefault;
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bt_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bt_close.ForeColor = System.Drawing.Color.Transparent;
            this.bt_close.Location = new System.Drawing.Point(375, 7);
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
            this.cB_remPwd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cB_remPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.cB_remPwd.LightEffectBack = System.Drawing.Color.Gainsboro;
            this.cB_remPwd.Location = new System.Drawing.Point(3, 0);
            this.cB_remPwd.MouseBack = null;
            this.cB_remPwd.Name = "cB_remPwd";
            this.cB_remPwd.NormlBack = null;
            this.cB_remPwd.SelectedDownBack = global::sellaVio.Properties.Resources.checkSelected;
            this.cB_remPwd.SelectedMouseBack = global::sellaVio.Properties.Resources.checkSelected;
            this.cB_remPwd.SelectedNormlBack = global::sellaVio.Properties.Resources.checkSelected;
            this.cB_remPwd.Size = new System.Drawing.Size(75, 21);
            this.cB_remPwd.TabIndex = 15;
            this.cB_remPwd.TabStop = false;
            this.cB_remPwd.Text = "记住密码";
            this.cB_remPwd.UseVisualStyleBackColor = false;
            this.cB_remPwd.CheckedChanged += new System.EventHandler(this.cB_remPwd_CheckedChanged);
            this.cB_remPwd.Click += new System.EventHandler(this.cB_remPwd_Click);
            // 
            // p_password
            // 
            this.p_password.BackgroundImage = global::sellaVio.Properties.Resources.input_password;
            this.p_password.Controls.Add(this.tB_password);
            this.p_password.Location = new System.Drawing.Point(30, 220);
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
            this.p_userName.BackgroundImage = global::sellaVio.Properties.Resources.input_user;
            this.p_userName.Controls.Add(this.tB_account);
            this.p_userName.Location = new System.Drawing.Point(30, 165);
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
            this.l_register.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.l_register.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.l_register.Location = new System.Drawing.Point(215, 3);
            this.l_register.Name = "l_register";
            this.l_register.Size = new System.Drawing.Size(56, 17);
            this.l_register.TabIndex = 18;
            this.l_register.Text = "注册账号";
            this.l_register.Click += new System.EventHandler(this.l_register_Click);
            this.l_register.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_MouseDown);
            this.l_register.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbl_MouseUp);
            // 
            // p_topBar
            // 
            this.p_topBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.p_topBar.Location = new System.Drawing.Point(1, 1);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(398, 29);
            this.p_topBar.TabIndex = 20;
            // 
            // lbl_ForgetPwd
            // 
            this.lbl_ForgetPwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_ForgetPwd.AutoSize = true;
            this.lbl_ForgetPwd.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ForgetPwd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_ForgetPwd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lbl_ForgetPwd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_ForgetPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.lbl_ForgetPwd.Location = new System.Drawing.Point(283, 3);
            this.lbl_ForgetPwd.Name = "lbl_ForgetPwd";
            this.lbl_ForgetPwd.Size = new System.Drawing.Size(56, 17);
            this.lbl_ForgetPwd.TabIndex = 1002;
            this.lbl_ForgetPwd.Text = "忘记密码";
            this.lbl_ForgetPwd.Click += new System.EventHandler(this.lbl_ForgetPwd_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.label5.Location = new System.Drawing.Point(268, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(12, 20);
            this.label5.TabIndex = 1003;
            this.label5.Text = "丨";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.l_register);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.lbl_ForgetPwd);
            this.panel1.Controls.Add(this.cB_autoLogin);
            this.panel1.Controls.Add(this.cB_remPwd);
            this.panel1.Location = new System.Drawing.Point(30, 368);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(350, 23);
            this.panel1.TabIndex = 1004;
            // 
            // lbl_Errorinfo
            // 
            this.lbl_Errorinfo.AutoSize = true;
            this.lbl_Errorinfo.ForeColor = System.Drawing.Color.Red;
            this.lbl_Errorinfo.Location = new System.Drawing.Point(32, 292);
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
            // panelEx5
            // 
            this.panelEx5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.panelEx5.BorderNoneColor = System.Drawing.Color.White;
            this.panelEx5.BorderSideVisual = ((short)(15));
            this.panelEx5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEx5.BorderWidth = 1;
            this.panelEx5.Controls.Add(this.Panel_Parent);
            this.panelEx5.Controls.Add(this.panel_Teacher);
            this.panelEx5.Controls.Add(this.Panel_Stu);
            this.panelEx5.IsRedrawBorder = true;
            this.panelEx5.Location = new System.Drawing.Point(33, 120);
            this.panelEx5.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(337, 30);
            this.panelEx5.TabIndex = 0;
            // 
            // Panel_Parent
            // 
            this.Panel_Parent.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.Panel_Parent.BorderNoneColor = System.Drawing.Color.White;
            this.Panel_Parent.BorderSideVisual = ((short)(0));
            this.Panel_Parent.BorderWidth = 1;
            this.Panel_Parent.Controls.Add(this.bt_Parent);
            this.Panel_Parent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_Parent.IsRedrawBorder = true;
            this.Panel_Parent.Location = new System.Drawing.Point(227, 0);
            this.Panel_Parent.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_Parent.Name = "Panel_Parent";
            this.Panel_Parent.Size = new System.Drawing.Size(108, 28);
            this.Panel_Parent.TabIndex = 24;
            // 
            // bt_Parent
            // 
            this.bt_Parent.BackColor = System.Drawing.Color.Transparent;
            this.bt_Parent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bt_Parent.FlatAppearance.BorderSize = 0;
            this.bt_Parent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Parent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.bt_Parent.Location = new System.Drawing.Point(0, 0);
            this.bt_Parent.Margin = new System.Windows.Forms.Padding(0);
            this.bt_Parent.Name = "bt_Parent";
            this.bt_Parent.Size = new System.Drawing.Size(108, 28);
            this.bt_Parent.TabIndex = 16;
            this.bt_Parent.TabStop = false;
            this.bt_Parent.Tag = "4";
            this.bt_Parent.Text = "我是家长";
            this.bt_Parent.UseVisualStyleBackColor = false;
            this.bt_Parent.Click += new System.EventHandler(this.bt_UserType_Click);
            // 
            // panel_Teacher
            // 
            this.panel_Teacher.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.panel_Teacher.BorderNoneColor = System.Drawing.Color.White;
            this.panel_Teacher.BorderSideVisual = ((short)(2));
            this.panel_Teacher.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Teacher.BorderWidth = 1;
            this.panel_Teacher.Controls.Add(this.btn_Teacher);
            this.panel_Teacher.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_Teacher.IsRedrawBorder = true;
            this.panel_Teacher.Location = new System.Drawing.Point(110, 0);
            this.panel_Teacher.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Teacher.Name = "panel_Teacher";
            this.panel_Teacher.Size = new System.Drawing.Size(117, 28);
            this.panel_Teacher.TabIndex = 25;
            // 
            // btn_Teacher
            // 
            this.btn_Teacher.BackColor = System.Drawing.Color.Transparent;
            this.btn_Teacher.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Teacher.FlatAppearance.BorderSize = 0;
            this.btn_Teacher.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Teacher.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Teacher.Location = new System.Drawing.Point(0, 0);
            this.btn_Teacher.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Teacher.Name = "btn_Teacher";
            this.btn_Teacher.Size = new System.Drawing.Size(115, 26);
            this.btn_Teacher.TabIndex = 18;
            this.btn_Teacher.TabStop = false;
            this.btn_Teacher.Tag = "2";
            this.btn_Teacher.Text = "我是老师";
            this.btn_Teacher.UseVisualStyleBackColor = false;
            this.btn_Teacher.Click += new System.EventHandler(this.bt_UserType_Click);
            // 
            // Panel_Stu
            // 
            this.Panel_Stu.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.Panel_Stu.BorderNoneColor = System.Drawing.Color.White;
            this.Panel_Stu.BorderSideVisual = ((short)(2));
            this.Panel_Stu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel_Stu.BorderWidth = 1;
            this.Panel_Stu.Controls.Add(this.bt_stu);
            this.Panel_Stu.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel_Stu.IsRedrawBorder = true;
            this.Panel_Stu.Location = new System.Drawing.Point(0, 0);
            this.Panel_Stu.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_Stu.Name = "Panel_Stu";
            this.Panel_Stu.Size = new System.Drawing.Size(110, 28);
            this.Panel_Stu.TabIndex = 22;
            // 
            // bt_stu
            // 
            this.bt_stu.BackColor = System.Drawing.Color.Transparent;
            this.bt_stu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bt_stu.FlatAppearance.BorderSize = 0;
            this.bt_stu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_stu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.bt_stu.Location = new System.Drawing.Point(0, 0);
            this.bt_stu.Margin = new System.Windows.Forms.Padding(0);
            this.bt_stu.Name = "bt_stu";
            this.bt_stu.Size = new System.Drawing.Size(108, 26);
            this.bt_stu.TabIndex = 18;
            this.bt_stu.TabStop = false;
            this.bt_stu.Tag = "2";
            this.bt_stu.Text = "我是学生";
            this.bt_stu.UseVisualStyleBackColor = false;
            this.bt_stu.Click += new System.EventHandler(this.bt_UserType_Click);
            // 
            // lbl_contactInfo
            // 
            this.lbl_contactInfo.Location = new System.Drawing.Point(31, 275);
            this.lbl_contactInfo.Name = "lbl_contactInfo";
            this.lbl_contactInfo.Size = new System.Drawing.Size(338, 23);
            this.lbl_contactInfo.TabIndex = 1008;
            this.lbl_contactInfo.Text = "登录问题请联系客服人员：400-000-0000";
            this.lbl_contactInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 416);
            this.CloseBoxSize = new System.Drawing.Size(0, 0);
            this.Controls.Add(this.lbl_Errorinfo);
            this.Controls.Add(this.lbl_contactInfo);
            this.Controls.Add(this.lbl_version);
            this.Controls.Add(this.panelEx5);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.p_plzInputPwd);
            this.Controls.Add(this.bt_close);
            this.Controls.Add(this.p_capsLock);
            this.Controls.Add(this.bt_login);
            this.Controls.Add(this.pictureBox1);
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
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.p_password.ResumeLayout(false);
            this.p_password.PerformLayout();
            this.p_userName.ResumeLayout(false);
            this.p_userName.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelEx5.ResumeLayout(false);
            this.Panel_Parent.ResumeLayout(false);
            this.panel_Teacher.ResumeLayout(false);
            this.Panel_Stu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.BackgroundWorker LoginWorker = new System.ComponentModel.BackgroundWorker();
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel p_plzInputUser;
        private System.Windows.Forms.PictureBox pictureBox1;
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
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        private View.CommonContrls.PanelEx panelEx5;
        private View.CommonContrls.PanelEx Panel_Parent;
        public System.Windows.Forms.Button bt_Parent;
        private View.CommonContrls.PanelEx panel_Teacher;
        public System.Windows.Forms.Button btn_Teacher;
        private View.CommonContrls.PanelEx Panel_Stu;
        public System.Windows.Forms.Button bt_stu;
        private System.ComponentModel.BackgroundWorker bgLoginComplete = new System.ComponentModel.BackgroundWorker();
        private System.Windows.Forms.Label lbl_Errorinfo;
        private System.Windows.Forms.Label lbl_version;

        private LoginParam _loginParam = new LoginParam();

        private System.Windows.Forms.Label lbl_contactInfo;
        private System.Drawing.Color LabelContactInfoForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
        private System.Drawing.Font LabelContactInfoFont = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);

    }
}
