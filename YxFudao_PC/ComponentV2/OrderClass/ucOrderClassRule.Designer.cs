namespace YxFudao_PC.ComponentV2.OrderClass
{
    partial class ucOrderClassRule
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_bottom = new Component.PanelEx();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_4 = new Component.PanelEx();
            this.panel_body4 = new CCWin.SkinControl.SkinPanel();
            this.lbl_content4 = new System.Windows.Forms.Label();
            this.panel_right4 = new Component.PanelEx();
            this.panel_left4 = new Component.PanelEx();
            this.panel_title4 = new Component.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.panel_3 = new Component.PanelEx();
            this.panel_body3 = new CCWin.SkinControl.SkinPanel();
            this.lbl_content3 = new System.Windows.Forms.Label();
            this.panel_right3 = new Component.PanelEx();
            this.panel_left3 = new Component.PanelEx();
            this.panel_title3 = new Component.PanelEx();
            this.lbl_title3 = new System.Windows.Forms.Label();
            this.panel_2 = new Component.PanelEx();
            this.panel_body2 = new CCWin.SkinControl.SkinPanel();
            this.lbl_content2 = new System.Windows.Forms.Label();
            this.panel_right2 = new Component.PanelEx();
            this.panel_left2 = new Component.PanelEx();
            this.panel_title2 = new Component.PanelEx();
            this.lbl_title2 = new System.Windows.Forms.Label();
            this.panel_1 = new Component.PanelEx();
            this.panel_body1 = new CCWin.SkinControl.SkinPanel();
            this.lbl_content1 = new System.Windows.Forms.Label();
            this.panel_right = new Component.PanelEx();
            this.panel_left = new Component.PanelEx();
            this.panel_title = new Component.PanelEx();
            this.lbl_title1 = new System.Windows.Forms.Label();
            this.panel_top = new Component.PanelEx();
            this.lbl_returnText = new System.Windows.Forms.Label();
            this.lbl_return = new System.Windows.Forms.Label();
            this.lb_content = new System.Windows.Forms.Label();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.panel_bottom.SuspendLayout();
            this.panel_4.SuspendLayout();
            this.panel_body4.SuspendLayout();
            this.panel_title4.SuspendLayout();
            this.panel_3.SuspendLayout();
            this.panel_body3.SuspendLayout();
            this.panel_title3.SuspendLayout();
            this.panel_2.SuspendLayout();
            this.panel_body2.SuspendLayout();
            this.panel_title2.SuspendLayout();
            this.panel_1.SuspendLayout();
            this.panel_body1.SuspendLayout();
            this.panel_title.SuspendLayout();
            this.panel_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_bottom
            // 
            this.panel_bottom.BorderColor = System.Drawing.Color.Black;
            this.panel_bottom.BorderNoneColor = System.Drawing.Color.Black;
            this.panel_bottom.BorderSideVisual = 15;
            this.panel_bottom.BorderWidth = 1;
            this.panel_bottom.Controls.Add(this.label4);
            this.panel_bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_bottom.IsRedrawBorder = true;
            this.panel_bottom.Location = new System.Drawing.Point(0, 826);
            this.panel_bottom.Margin = new System.Windows.Forms.Padding(4);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(1416, 281);
            this.panel_bottom.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label4.Location = new System.Drawing.Point(980, 52);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 15, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(277, 20);
            this.label4.TabIndex = 75;
            this.label4.Text = "——以上规则解释权归星启学习平台所有";
            // 
            // panel_4
            // 
            this.panel_4.BorderColor = System.Drawing.Color.Black;
            this.panel_4.BorderNoneColor = System.Drawing.Color.Black;
            this.panel_4.BorderSideVisual = 15;
            this.panel_4.BorderWidth = 1;
            this.panel_4.Controls.Add(this.panel_body4);
            this.panel_4.Controls.Add(this.panel_right4);
            this.panel_4.Controls.Add(this.panel_left4);
            this.panel_4.Controls.Add(this.panel_title4);
            this.panel_4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_4.IsRedrawBorder = true;
            this.panel_4.Location = new System.Drawing.Point(0, 596);
            this.panel_4.Margin = new System.Windows.Forms.Padding(4);
            this.panel_4.Name = "panel_4";
            this.panel_4.Size = new System.Drawing.Size(1416, 230);
            this.panel_4.TabIndex = 7;
            // 
            // panel_body4
            // 
            this.panel_body4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.panel_body4.Controls.Add(this.lbl_content4);
            this.panel_body4.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.panel_body4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_body4.DownBack = null;
            this.panel_body4.Location = new System.Drawing.Point(84, 81);
            this.panel_body4.Margin = new System.Windows.Forms.Padding(4);
            this.panel_body4.MouseBack = null;
            this.panel_body4.Name = "panel_body4";
            this.panel_body4.NormlBack = null;
            this.panel_body4.Radius = 20;
            this.panel_body4.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.panel_body4.Size = new System.Drawing.Size(1272, 149);
            this.panel_body4.TabIndex = 76;
            // 
            // lbl_content4
            // 
            this.lbl_content4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_content4.AutoSize = true;
            this.lbl_content4.BackColor = System.Drawing.Color.Transparent;
            this.lbl_content4.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_content4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_content4.Location = new System.Drawing.Point(22, 22);
            this.lbl_content4.Margin = new System.Windows.Forms.Padding(4, 15, 4, 0);
            this.lbl_content4.Name = "lbl_content4";
            this.lbl_content4.Size = new System.Drawing.Size(440, 60);
            this.lbl_content4.TabIndex = 75;
            this.lbl_content4.Text = " · 已预约课程，不能超过用户课时账户内的剩余课时数；\r\n · 因用户原因，不能按时上课，系统将扣除该课程课时费；\r\n · 因教师原因，出现迟到、旷课、时长不够等问题，请联" +
    "系学习顾问。";
            // 
            // panel_right4
            // 
            this.panel_right4.BorderColor = System.Drawing.Color.Black;
            this.panel_right4.BorderNoneColor = System.Drawing.Color.Black;
            this.panel_right4.BorderSideVisual = 15;
            this.panel_right4.BorderWidth = 1;
            this.panel_right4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_right4.IsRedrawBorder = true;
            this.panel_right4.Location = new System.Drawing.Point(1356, 81);
            this.panel_right4.Margin = new System.Windows.Forms.Padding(4);
            this.panel_right4.Name = "panel_right4";
            this.panel_right4.Size = new System.Drawing.Size(60, 149);
            this.panel_right4.TabIndex = 2;
            // 
            // panel_left4
            // 
            this.panel_left4.BorderColor = System.Drawing.Color.Black;
            this.panel_left4.BorderNoneColor = System.Drawing.Color.Black;
            this.panel_left4.BorderSideVisual = 15;
            this.panel_left4.BorderWidth = 1;
            this.panel_left4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_left4.IsRedrawBorder = true;
            this.panel_left4.Location = new System.Drawing.Point(0, 81);
            this.panel_left4.Margin = new System.Windows.Forms.Padding(4);
            this.panel_left4.Name = "panel_left4";
            this.panel_left4.Size = new System.Drawing.Size(84, 149);
            this.panel_left4.TabIndex = 1;
            // 
            // panel_title4
            // 
            this.panel_title4.BorderColor = System.Drawing.Color.Black;
            this.panel_title4.BorderNoneColor = System.Drawing.Color.Black;
            this.panel_title4.BorderSideVisual = 15;
            this.panel_title4.BorderWidth = 1;
            this.panel_title4.Controls.Add(this.label1);
            this.panel_title4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_title4.IsRedrawBorder = true;
            this.panel_title4.Location = new System.Drawing.Point(0, 0);
            this.panel_title4.Margin = new System.Windows.Forms.Padding(4);
            this.panel_title4.Name = "panel_title4";
            this.panel_title4.Size = new System.Drawing.Size(1416, 81);
            this.panel_title4.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(28, 28);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 22);
            this.label1.TabIndex = 3;
            this.label1.Text = "四、其他相关服务协议";
            // 
            // panel_3
            // 
            this.panel_3.BorderColor = System.Drawing.Color.Black;
            this.panel_3.BorderNoneColor = System.Drawing.Color.Black;
            this.panel_3.BorderSideVisual = 15;
            this.panel_3.BorderWidth = 1;
            this.panel_3.Controls.Add(this.panel_body3);
            this.panel_3.Controls.Add(this.panel_right3);
            this.panel_3.Controls.Add(this.panel_left3);
            this.panel_3.Controls.Add(this.panel_title3);
            this.panel_3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_3.IsRedrawBorder = true;
            this.panel_3.Location = new System.Drawing.Point(0, 431);
            this.panel_3.Margin = new System.Windows.Forms.Padding(4);
            this.panel_3.Name = "panel_3";
            this.panel_3.Size = new System.Drawing.Size(1416, 165);
            this.panel_3.TabIndex = 6;
            // 
            // panel_body3
            // 
            this.panel_body3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.panel_body3.Controls.Add(this.lbl_content3);
            this.panel_body3.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.panel_body3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_body3.DownBack = null;
            this.panel_body3.Location = new System.Drawing.Point(84, 81);
            this.panel_body3.Margin = new System.Windows.Forms.Padding(4);
            this.panel_body3.MouseBack = null;
            this.panel_body3.Name = "panel_body3";
            this.panel_body3.NormlBack = null;
            this.panel_body3.Radius = 20;
            this.panel_body3.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.panel_body3.Size = new System.Drawing.Size(1272, 84);
            this.panel_body3.TabIndex = 75;
            // 
            // lbl_content3
            // 
            this.lbl_content3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_content3.AutoSize = true;
            this.lbl_content3.BackColor = System.Drawing.Color.Transparent;
            this.lbl_content3.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_content3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_content3.Location = new System.Drawing.Point(22, 22);
            this.lbl_content3.Margin = new System.Windows.Forms.Padding(4, 15, 4, 0);
            this.lbl_content3.Name = "lbl_content3";
            this.lbl_content3.Size = new System.Drawing.Size(369, 20);
            this.lbl_content3.TabIndex = 74;
            this.lbl_content3.Text = "课程开始前0.5小时至结束后0.5小时内，用户可进入课堂。";
            // 
            // panel_right3
            // 
            this.panel_right3.BorderColor = System.Drawing.Color.Black;
            this.panel_right3.BorderNoneColor = System.Drawing.Color.Black;
            this.panel_right3.BorderSideVisual = 15;
            this.panel_right3.BorderWidth = 1;
            this.panel_right3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_right3.IsRedrawBorder = true;
            this.panel_right3.Location = new System.Drawing.Point(1356, 81);
            this.panel_right3.Margin = new System.Windows.Forms.Padding(4);
            this.panel_right3.Name = "panel_right3";
            this.panel_right3.Size = new System.Drawing.Size(60, 84);
            this.panel_right3.TabIndex = 2;
            // 
            // panel_left3
            // 
            this.panel_left3.BorderColor = System.Drawing.Color.Black;
            this.panel_left3.BorderNoneColor = System.Drawing.Color.Black;
            this.panel_left3.BorderSideVisual = 15;
            this.panel_left3.BorderWidth = 1;
            this.panel_left3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_left3.IsRedrawBorder = true;
            this.panel_left3.Location = new System.Drawing.Point(0, 81);
            this.panel_left3.Margin = new System.Windows.Forms.Padding(4);
            this.panel_left3.Name = "panel_left3";
            this.panel_left3.Size = new System.Drawing.Size(84, 84);
            this.panel_left3.TabIndex = 1;
            // 
            // panel_title3
            // 
            this.panel_title3.BorderColor = System.Drawing.Color.Black;
            this.panel_title3.BorderNoneColor = System.Drawing.Color.Black;
            this.panel_title3.BorderSideVisual = 15;
            this.panel_title3.BorderWidth = 1;
            this.panel_title3.Controls.Add(this.lbl_title3);
            this.panel_title3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_title3.IsRedrawBorder = true;
            this.panel_title3.Location = new System.Drawing.Point(0, 0);
            this.panel_title3.Margin = new System.Windows.Forms.Padding(4);
            this.panel_title3.Name = "panel_title3";
            this.panel_title3.Size = new System.Drawing.Size(1416, 81);
            this.panel_title3.TabIndex = 0;
            // 
            // lbl_title3
            // 
            this.lbl_title3.AutoSize = true;
            this.lbl_title3.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_title3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_title3.Location = new System.Drawing.Point(28, 28);
            this.lbl_title3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_title3.Name = "lbl_title3";
            this.lbl_title3.Size = new System.Drawing.Size(138, 22);
            this.lbl_title3.TabIndex = 2;
            this.lbl_title3.Text = "三、进入课堂时间";
            // 
            // panel_2
            // 
            this.panel_2.BorderColor = System.Drawing.Color.Black;
            this.panel_2.BorderNoneColor = System.Drawing.Color.Black;
            this.panel_2.BorderSideVisual = 15;
            this.panel_2.BorderWidth = 1;
            this.panel_2.Controls.Add(this.panel_body2);
            this.panel_2.Controls.Add(this.panel_right2);
            this.panel_2.Controls.Add(this.panel_left2);
            this.panel_2.Controls.Add(this.panel_title2);
            this.panel_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_2.IsRedrawBorder = true;
            this.panel_2.Location = new System.Drawing.Point(0, 225);
            this.panel_2.Margin = new System.Windows.Forms.Padding(4);
            this.panel_2.Name = "panel_2";
            this.panel_2.Size = new System.Drawing.Size(1416, 206);
            this.panel_2.TabIndex = 5;
            // 
            // panel_body2
            // 
            this.panel_body2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.panel_body2.Controls.Add(this.lbl_content2);
            this.panel_body2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.panel_body2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_body2.DownBack = null;
            this.panel_body2.Location = new System.Drawing.Point(84, 81);
            this.panel_body2.Margin = new System.Windows.Forms.Padding(4);
            this.panel_body2.MouseBack = null;
            this.panel_body2.Name = "panel_body2";
            this.panel_body2.NormlBack = null;
            this.panel_body2.Radius = 20;
            this.panel_body2.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.panel_body2.Size = new System.Drawing.Size(1272, 125);
            this.panel_body2.TabIndex = 75;
            // 
            // lbl_content2
            // 
            this.lbl_content2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_content2.AutoSize = true;
            this.lbl_content2.BackColor = System.Drawing.Color.Transparent;
            this.lbl_content2.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_content2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_content2.Location = new System.Drawing.Point(22, 22);
            this.lbl_content2.Margin = new System.Windows.Forms.Padding(4, 15, 4, 0);
            this.lbl_content2.Name = "lbl_content2";
            this.lbl_content2.Size = new System.Drawing.Size(490, 40);
            this.lbl_content2.TabIndex = 74;
            this.lbl_content2.Text = " · 距离当前2小时以后的课程，用户可以无限制在平台请假取消；\r\n · 距离当前2小时以内的课程，由于距离上课时间过近，用户不可以请假取消。";
            // 
            // panel_right2
            // 
            this.panel_right2.BorderColor = System.Drawing.Color.Black;
            this.panel_right2.BorderNoneColor = System.Drawing.Color.Black;
            this.panel_right2.BorderSideVisual = 15;
            this.panel_right2.BorderWidth = 1;
            this.panel_right2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_right2.IsRedrawBorder = true;
            this.panel_right2.Location = new System.Drawing.Point(1356, 81);
            this.panel_right2.Margin = new System.Windows.Forms.Padding(4);
            this.panel_right2.Name = "panel_right2";
            this.panel_right2.Size = new System.Drawing.Size(60, 125);
            this.panel_right2.TabIndex = 2;
            // 
            // panel_left2
            // 
            this.panel_left2.BorderColor = System.Drawing.Color.Black;
            this.panel_left2.BorderNoneColor = System.Drawing.Color.Black;
            this.panel_left2.BorderSideVisual = 15;
            this.panel_left2.BorderWidth = 1;
            this.panel_left2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_left2.IsRedrawBorder = true;
            this.panel_left2.Location = new System.Drawing.Point(0, 81);
            this.panel_left2.Margin = new System.Windows.Forms.Padding(4);
            this.panel_left2.Name = "panel_left2";
            this.panel_left2.Size = new System.Drawing.Size(84, 125);
            this.panel_left2.TabIndex = 1;
            // 
            // panel_title2
            // 
            this.panel_title2.BorderColor = System.Drawing.Color.Black;
            this.panel_title2.BorderNoneColor = System.Drawing.Color.Black;
            this.panel_title2.BorderSideVisual = 15;
            this.panel_title2.BorderWidth = 1;
            this.panel_title2.Controls.Add(this.lbl_title2);
            this.panel_title2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_title2.IsRedrawBorder = true;
            this.panel_title2.Location = new System.Drawing.Point(0, 0);
            this.panel_title2.Margin = new System.Windows.Forms.Padding(4);
            this.panel_title2.Name = "panel_title2";
            this.panel_title2.Size = new System.Drawing.Size(1416, 81);
            this.panel_title2.TabIndex = 0;
            // 
            // lbl_title2
            // 
            this.lbl_title2.AutoSize = true;
            this.lbl_title2.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_title2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_title2.Location = new System.Drawing.Point(28, 28);
            this.lbl_title2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_title2.Name = "lbl_title2";
            this.lbl_title2.Size = new System.Drawing.Size(106, 22);
            this.lbl_title2.TabIndex = 1;
            this.lbl_title2.Text = "二、取消预约";
            // 
            // panel_1
            // 
            this.panel_1.BorderColor = System.Drawing.Color.Black;
            this.panel_1.BorderNoneColor = System.Drawing.Color.Black;
            this.panel_1.BorderSideVisual = 15;
            this.panel_1.BorderWidth = 1;
            this.panel_1.Controls.Add(this.panel_body1);
            this.panel_1.Controls.Add(this.panel_right);
            this.panel_1.Controls.Add(this.panel_left);
            this.panel_1.Controls.Add(this.panel_title);
            this.panel_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_1.IsRedrawBorder = true;
            this.panel_1.Location = new System.Drawing.Point(0, 60);
            this.panel_1.Margin = new System.Windows.Forms.Padding(4);
            this.panel_1.Name = "panel_1";
            this.panel_1.Size = new System.Drawing.Size(1416, 165);
            this.panel_1.TabIndex = 4;
            // 
            // panel_body1
            // 
            this.panel_body1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.panel_body1.Controls.Add(this.lbl_content1);
            this.panel_body1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.panel_body1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_body1.DownBack = null;
            this.panel_body1.Location = new System.Drawing.Point(84, 81);
            this.panel_body1.Margin = new System.Windows.Forms.Padding(4);
            this.panel_body1.MouseBack = null;
            this.panel_body1.Name = "panel_body1";
            this.panel_body1.NormlBack = null;
            this.panel_body1.Radius = 20;
            this.panel_body1.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.panel_body1.Size = new System.Drawing.Size(1272, 84);
            this.panel_body1.TabIndex = 73;
            // 
            // lbl_content1
            // 
            this.lbl_content1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_content1.AutoSize = true;
            this.lbl_content1.BackColor = System.Drawing.Color.Transparent;
            this.lbl_content1.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_content1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_content1.Location = new System.Drawing.Point(22, 22);
            this.lbl_content1.Margin = new System.Windows.Forms.Padding(4, 15, 4, 0);
            this.lbl_content1.Name = "lbl_content1";
            this.lbl_content1.Size = new System.Drawing.Size(291, 20);
            this.lbl_content1.TabIndex = 72;
            this.lbl_content1.Text = "用户可通过平台自主预约24小时以后的课程。";
            // 
            // panel_right
            // 
            this.panel_right.BorderColor = System.Drawing.Color.Black;
            this.panel_right.BorderNoneColor = System.Drawing.Color.Black;
            this.panel_right.BorderSideVisual = 15;
            this.panel_right.BorderWidth = 1;
            this.panel_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_right.IsRedrawBorder = true;
            this.panel_right.Location = new System.Drawing.Point(1356, 81);
            this.panel_right.Margin = new System.Windows.Forms.Padding(4);
            this.panel_right.Name = "panel_right";
            this.panel_right.Size = new System.Drawing.Size(60, 84);
            this.panel_right.TabIndex = 2;
            // 
            // panel_left
            // 
            this.panel_left.BorderColor = System.Drawing.Color.Black;
            this.panel_left.BorderNoneColor = System.Drawing.Color.Black;
            this.panel_left.BorderSideVisual = 15;
            this.panel_left.BorderWidth = 1;
            this.panel_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_left.IsRedrawBorder = true;
            this.panel_left.Location = new System.Drawing.Point(0, 81);
            this.panel_left.Margin = new System.Windows.Forms.Padding(4);
            this.panel_left.Name = "panel_left";
            this.panel_left.Size = new System.Drawing.Size(84, 84);
            this.panel_left.TabIndex = 1;
            // 
            // panel_title
            // 
            this.panel_title.BorderColor = System.Drawing.Color.Black;
            this.panel_title.BorderNoneColor = System.Drawing.Color.Black;
            this.panel_title.BorderSideVisual = 15;
            this.panel_title.BorderWidth = 1;
            this.panel_title.Controls.Add(this.lbl_title1);
            this.panel_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_title.IsRedrawBorder = true;
            this.panel_title.Location = new System.Drawing.Point(0, 0);
            this.panel_title.Margin = new System.Windows.Forms.Padding(4);
            this.panel_title.Name = "panel_title";
            this.panel_title.Size = new System.Drawing.Size(1416, 81);
            this.panel_title.TabIndex = 0;
            // 
            // lbl_title1
            // 
            this.lbl_title1.AutoSize = true;
            this.lbl_title1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_title1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_title1.Location = new System.Drawing.Point(28, 28);
            this.lbl_title1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_title1.Name = "lbl_title1";
            this.lbl_title1.Size = new System.Drawing.Size(106, 22);
            this.lbl_title1.TabIndex = 0;
            this.lbl_title1.Text = "一、预约课程";
            // 
            // panel_top
            // 
            this.panel_top.BorderColor = System.Drawing.Color.Black;
            this.panel_top.BorderNoneColor = System.Drawing.Color.Black;
            this.panel_top.BorderSideVisual = 15;
            this.panel_top.BorderWidth = 1;
            this.panel_top.Controls.Add(this.lbl_returnText);
            this.panel_top.Controls.Add(this.lbl_return);
            this.panel_top.Controls.Add(this.lb_content);
            this.panel_top.Controls.Add(this.skinLine1);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.IsRedrawBorder = false;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Margin = new System.Windows.Forms.Padding(4);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(1416, 60);
            this.panel_top.TabIndex = 3;
            // 
            // lbl_returnText
            // 
            this.lbl_returnText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_returnText.AutoSize = true;
            this.lbl_returnText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_returnText.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_returnText.Location = new System.Drawing.Point(50, 16);
            this.lbl_returnText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_returnText.Name = "lbl_returnText";
            this.lbl_returnText.Size = new System.Drawing.Size(46, 24);
            this.lbl_returnText.TabIndex = 5;
            this.lbl_returnText.Text = "返回";
            this.lbl_returnText.Click += new System.EventHandler(this.lbl_returnText_Click);
            // 
            // lbl_return
            // 
            this.lbl_return.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_return.AutoSize = true;
            this.lbl_return.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_return.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_return.Location = new System.Drawing.Point(22, 16);
            this.lbl_return.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl_return.Name = "lbl_return";
            this.lbl_return.Size = new System.Drawing.Size(23, 24);
            this.lbl_return.TabIndex = 4;
            this.lbl_return.Text = "<";
            this.lbl_return.Click += new System.EventHandler(this.lbl_returnText_Click);
            // 
            // lb_content
            // 
            this.lb_content.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lb_content.AutoSize = true;
            this.lb_content.Font = new System.Drawing.Font("Microsoft YaHei UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_content.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(63)))), ((int)(((byte)(60)))));
            this.lb_content.Location = new System.Drawing.Point(640, 14);
            this.lb_content.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lb_content.Name = "lb_content";
            this.lb_content.Size = new System.Drawing.Size(82, 24);
            this.lb_content.TabIndex = 2;
            this.lb_content.Text = "约课规则";
            this.lb_content.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinLine1
            // 
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skinLine1.LineColor = System.Drawing.Color.Gainsboro;
            this.skinLine1.LineHeight = 2;
            this.skinLine1.Location = new System.Drawing.Point(0, 58);
            this.skinLine1.Margin = new System.Windows.Forms.Padding(4);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(1416, 2);
            this.skinLine1.TabIndex = 3;
            this.skinLine1.Text = "skinLine1";
            // 
            // ucOrderClassRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_bottom);
            this.Controls.Add(this.panel_4);
            this.Controls.Add(this.panel_3);
            this.Controls.Add(this.panel_2);
            this.Controls.Add(this.panel_1);
            this.Controls.Add(this.panel_top);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ucOrderClassRule";
            this.Size = new System.Drawing.Size(1416, 1107);
            this.panel_bottom.ResumeLayout(false);
            this.panel_bottom.PerformLayout();
            this.panel_4.ResumeLayout(false);
            this.panel_body4.ResumeLayout(false);
            this.panel_body4.PerformLayout();
            this.panel_title4.ResumeLayout(false);
            this.panel_title4.PerformLayout();
            this.panel_3.ResumeLayout(false);
            this.panel_body3.ResumeLayout(false);
            this.panel_body3.PerformLayout();
            this.panel_title3.ResumeLayout(false);
            this.panel_title3.PerformLayout();
            this.panel_2.ResumeLayout(false);
            this.panel_body2.ResumeLayout(false);
            this.panel_body2.PerformLayout();
            this.panel_title2.ResumeLayout(false);
            this.panel_title2.PerformLayout();
            this.panel_1.ResumeLayout(false);
            this.panel_body1.ResumeLayout(false);
            this.panel_body1.PerformLayout();
            this.panel_title.ResumeLayout(false);
            this.panel_title.PerformLayout();
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Component.PanelEx panel_top;
        private System.Windows.Forms.Label lb_content;
        private CCWin.SkinControl.SkinLine skinLine1;
        private Component.PanelEx panel_1;
        private Component.PanelEx panel_title;
        private System.Windows.Forms.Label lbl_title1;
        private Component.PanelEx panel_2;
        private System.Windows.Forms.Label lbl_returnText;
        private System.Windows.Forms.Label lbl_return;
        private CCWin.SkinControl.SkinPanel panel_body1;
        private System.Windows.Forms.Label lbl_content1;
        private Component.PanelEx panel_right;
        private Component.PanelEx panel_left;
        private CCWin.SkinControl.SkinPanel panel_body2;
        private System.Windows.Forms.Label lbl_content2;
        private Component.PanelEx panel_right2;
        private Component.PanelEx panel_left2;
        private Component.PanelEx panel_title2;
        private System.Windows.Forms.Label lbl_title2;
        private Component.PanelEx panel_3;
        private CCWin.SkinControl.SkinPanel panel_body3;
        private System.Windows.Forms.Label lbl_content3;
        private Component.PanelEx panel_right3;
        private Component.PanelEx panel_left3;
        private Component.PanelEx panel_title3;
        private System.Windows.Forms.Label lbl_title3;
        private Component.PanelEx panel_4;
        private CCWin.SkinControl.SkinPanel panel_body4;
        private System.Windows.Forms.Label lbl_content4;
        private Component.PanelEx panel_right4;
        private Component.PanelEx panel_left4;
        private Component.PanelEx panel_title4;
        private System.Windows.Forms.Label label1;
        private Component.PanelEx panel_bottom;
        private System.Windows.Forms.Label label4;
    }
}
