namespace YxFudao_PC.View
{
    partial class TeacherList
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
            this.panel_top = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.p_search = new YxFudao_PC.Component.PanelEx();
            this.tb_search = new CCWin.SkinControl.SkinWaterTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pb_search = new System.Windows.Forms.PictureBox();
            this.panelEx5 = new YxFudao_PC.Component.PanelEx();
            this.Panel_Other = new YxFudao_PC.Component.PanelEx();
            this.bt_other = new System.Windows.Forms.Button();
            this.Panel_SeniorHigh = new YxFudao_PC.Component.PanelEx();
            this.bt_seniorHigh = new System.Windows.Forms.Button();
            this.Panel_JunjorHigh = new YxFudao_PC.Component.PanelEx();
            this.bt_junjorHigh = new System.Windows.Forms.Button();
            this.Panel_PrimarySchool = new YxFudao_PC.Component.PanelEx();
            this.bt_primarySchool = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.p_list = new YxFudao_PC.Component.PanelEx();
            this.p_databody = new CCWin.SkinControl.SkinPanel();
            this.p_loading = new YxFudao_PC.Component.LoadingControl();
            this.p_heading = new CCWin.SkinControl.SkinPanel();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lb_name = new System.Windows.Forms.Label();
            this.lb_account = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel_top.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.p_search.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_search)).BeginInit();
            this.panelEx5.SuspendLayout();
            this.Panel_Other.SuspendLayout();
            this.Panel_SeniorHigh.SuspendLayout();
            this.Panel_JunjorHigh.SuspendLayout();
            this.Panel_PrimarySchool.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.p_list.SuspendLayout();
            this.p_heading.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.tableLayoutPanel1);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Margin = new System.Windows.Forms.Padding(4);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(1236, 84);
            this.panel_top.TabIndex = 23;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 427F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.Controls.Add(this.p_search, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelEx5, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1236, 84);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // p_search
            // 
            this.p_search.BackColor = System.Drawing.Color.Transparent;
            this.p_search.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.p_search.BorderNoneColor = System.Drawing.Color.Black;
            this.p_search.BorderSideVisual = 15;
            this.p_search.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p_search.BorderWidth = 1;
            this.p_search.Controls.Add(this.tb_search);
            this.p_search.Controls.Add(this.panel1);
            this.p_search.Controls.Add(this.pb_search);
            this.p_search.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_search.IsRedrawBorder = true;
            this.p_search.Location = new System.Drawing.Point(507, 25);
            this.p_search.Margin = new System.Windows.Forms.Padding(0);
            this.p_search.Name = "p_search";
            this.p_search.Size = new System.Drawing.Size(702, 38);
            this.p_search.TabIndex = 20;
            // 
            // tb_search
            // 
            this.tb_search.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tb_search.BackColor = System.Drawing.Color.White;
            this.tb_search.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_search.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tb_search.Location = new System.Drawing.Point(16, 6);
            this.tb_search.Margin = new System.Windows.Forms.Padding(0);
            this.tb_search.Name = "tb_search";
            this.tb_search.Size = new System.Drawing.Size(644, 19);
            this.tb_search.TabIndex = 20;
            this.tb_search.WaterColor = System.Drawing.Color.FromArgb(191, 191, 191);
            this.tb_search.WaterText = "输入老师用户名搜索";
            this.tb_search.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_search_KeyDown);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(16, 36);
            this.panel1.TabIndex = 21;
            // 
            // pb_search
            // 
            this.pb_search.BackgroundImage = YxFudao_PC.Properties.Resources.搜索icon_主题二;
            this.pb_search.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pb_search.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_search.Dock = System.Windows.Forms.DockStyle.Right;
            this.pb_search.Location = new System.Drawing.Point(660, 0);
            this.pb_search.Margin = new System.Windows.Forms.Padding(4);
            this.pb_search.Name = "pb_search";
            this.pb_search.Size = new System.Drawing.Size(40, 36);
            this.pb_search.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_search.TabIndex = 0;
            this.pb_search.TabStop = false;
            this.pb_search.Click += new System.EventHandler(this.pb_search_Click);
            // 
            // panelEx5
            // 
            this.panelEx5.BorderColor = System.Drawing.Color.FromArgb(244, 102, 75);
            this.panelEx5.BorderNoneColor = System.Drawing.Color.White;
            this.panelEx5.BorderSideVisual = 15;
            this.panelEx5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEx5.BorderWidth = 1;
            this.panelEx5.Controls.Add(this.Panel_Other);
            this.panelEx5.Controls.Add(this.Panel_SeniorHigh);
            this.panelEx5.Controls.Add(this.Panel_JunjorHigh);
            this.panelEx5.Controls.Add(this.Panel_PrimarySchool);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx5.IsRedrawBorder = true;
            this.panelEx5.Location = new System.Drawing.Point(27, 25);
            this.panelEx5.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(427, 38);
            this.panelEx5.TabIndex = 21;
            // 
            // Panel_Other
            // 
            this.Panel_Other.BorderColor = System.Drawing.Color.FromArgb(244, 102, 75);
            this.Panel_Other.BorderNoneColor = System.Drawing.Color.White;
            this.Panel_Other.BorderSideVisual = 0;
            this.Panel_Other.BorderWidth = 1;
            this.Panel_Other.Controls.Add(this.bt_other);
            this.Panel_Other.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel_Other.IsRedrawBorder = true;
            this.Panel_Other.Location = new System.Drawing.Point(318, 0);
            this.Panel_Other.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_Other.Name = "Panel_Other";
            this.Panel_Other.Size = new System.Drawing.Size(107, 36);
            this.Panel_Other.TabIndex = 24;
            // 
            // bt_other
            // 
            this.bt_other.BackColor = System.Drawing.Color.Transparent;
            this.bt_other.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bt_other.FlatAppearance.BorderSize = 0;
            this.bt_other.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_other.ForeColor = System.Drawing.Color.FromArgb(244, 102, 75);
            this.bt_other.Location = new System.Drawing.Point(0, 0);
            this.bt_other.Margin = new System.Windows.Forms.Padding(0);
            this.bt_other.Name = "bt_other";
            this.bt_other.Size = new System.Drawing.Size(107, 36);
            this.bt_other.TabIndex = 16;
            this.bt_other.Tag = "4";
            this.bt_other.Text = "体验老师";
            this.bt_other.UseVisualStyleBackColor = false;
            this.bt_other.Click += new System.EventHandler(this.bt_School_Click);
            // 
            // Panel_SeniorHigh
            // 
            this.Panel_SeniorHigh.BorderColor = System.Drawing.Color.FromArgb(244, 102, 75);
            this.Panel_SeniorHigh.BorderNoneColor = System.Drawing.Color.White;
            this.Panel_SeniorHigh.BorderSideVisual = 2;
            this.Panel_SeniorHigh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel_SeniorHigh.BorderWidth = 1;
            this.Panel_SeniorHigh.Controls.Add(this.bt_seniorHigh);
            this.Panel_SeniorHigh.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel_SeniorHigh.IsRedrawBorder = true;
            this.Panel_SeniorHigh.Location = new System.Drawing.Point(212, 0);
            this.Panel_SeniorHigh.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_SeniorHigh.Name = "Panel_SeniorHigh";
            this.Panel_SeniorHigh.Size = new System.Drawing.Size(106, 36);
            this.Panel_SeniorHigh.TabIndex = 23;
            // 
            // bt_seniorHigh
            // 
            this.bt_seniorHigh.BackColor = System.Drawing.Color.Transparent;
            this.bt_seniorHigh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bt_seniorHigh.FlatAppearance.BorderSize = 0;
            this.bt_seniorHigh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_seniorHigh.ForeColor = System.Drawing.Color.FromArgb(244, 102, 75);
            this.bt_seniorHigh.Location = new System.Drawing.Point(0, 0);
            this.bt_seniorHigh.Margin = new System.Windows.Forms.Padding(0);
            this.bt_seniorHigh.Name = "bt_seniorHigh";
            this.bt_seniorHigh.Size = new System.Drawing.Size(104, 34);
            this.bt_seniorHigh.TabIndex = 17;
            this.bt_seniorHigh.Tag = "3";
            this.bt_seniorHigh.Text = "高中";
            this.bt_seniorHigh.UseVisualStyleBackColor = false;
            this.bt_seniorHigh.Click += new System.EventHandler(this.bt_School_Click);
            // 
            // Panel_JunjorHigh
            // 
            this.Panel_JunjorHigh.BorderColor = System.Drawing.Color.FromArgb(244, 102, 75);
            this.Panel_JunjorHigh.BorderNoneColor = System.Drawing.Color.White;
            this.Panel_JunjorHigh.BorderSideVisual = 2;
            this.Panel_JunjorHigh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel_JunjorHigh.BorderWidth = 1;
            this.Panel_JunjorHigh.Controls.Add(this.bt_junjorHigh);
            this.Panel_JunjorHigh.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel_JunjorHigh.IsRedrawBorder = true;
            this.Panel_JunjorHigh.Location = new System.Drawing.Point(106, 0);
            this.Panel_JunjorHigh.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_JunjorHigh.Name = "Panel_JunjorHigh";
            this.Panel_JunjorHigh.Size = new System.Drawing.Size(106, 36);
            this.Panel_JunjorHigh.TabIndex = 22;
            // 
            // bt_junjorHigh
            // 
            this.bt_junjorHigh.BackColor = System.Drawing.Color.Transparent;
            this.bt_junjorHigh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bt_junjorHigh.FlatAppearance.BorderSize = 0;
            this.bt_junjorHigh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_junjorHigh.ForeColor = System.Drawing.Color.FromArgb(244, 102, 75);
            this.bt_junjorHigh.Location = new System.Drawing.Point(0, 0);
            this.bt_junjorHigh.Margin = new System.Windows.Forms.Padding(0);
            this.bt_junjorHigh.Name = "bt_junjorHigh";
            this.bt_junjorHigh.Size = new System.Drawing.Size(104, 34);
            this.bt_junjorHigh.TabIndex = 18;
            this.bt_junjorHigh.Tag = "2";
            this.bt_junjorHigh.Text = "初中";
            this.bt_junjorHigh.UseVisualStyleBackColor = false;
            this.bt_junjorHigh.Click += new System.EventHandler(this.bt_School_Click);
            // 
            // Panel_PrimarySchool
            // 
            this.Panel_PrimarySchool.BorderColor = System.Drawing.Color.FromArgb(244, 102, 75);
            this.Panel_PrimarySchool.BorderNoneColor = System.Drawing.Color.White;
            this.Panel_PrimarySchool.BorderSideVisual = 2;
            this.Panel_PrimarySchool.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel_PrimarySchool.BorderWidth = 1;
            this.Panel_PrimarySchool.Controls.Add(this.bt_primarySchool);
            this.Panel_PrimarySchool.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel_PrimarySchool.IsRedrawBorder = true;
            this.Panel_PrimarySchool.Location = new System.Drawing.Point(0, 0);
            this.Panel_PrimarySchool.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_PrimarySchool.Name = "Panel_PrimarySchool";
            this.Panel_PrimarySchool.Size = new System.Drawing.Size(106, 36);
            this.Panel_PrimarySchool.TabIndex = 21;
            // 
            // bt_primarySchool
            // 
            this.bt_primarySchool.BackColor = System.Drawing.Color.Transparent;
            this.bt_primarySchool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bt_primarySchool.FlatAppearance.BorderSize = 0;
            this.bt_primarySchool.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_primarySchool.ForeColor = System.Drawing.Color.FromArgb(244, 102, 75);
            this.bt_primarySchool.Location = new System.Drawing.Point(0, 0);
            this.bt_primarySchool.Margin = new System.Windows.Forms.Padding(0);
            this.bt_primarySchool.Name = "bt_primarySchool";
            this.bt_primarySchool.Size = new System.Drawing.Size(104, 34);
            this.bt_primarySchool.TabIndex = 19;
            this.bt_primarySchool.Tag = "1";
            this.bt_primarySchool.Text = "小学";
            this.bt_primarySchool.UseVisualStyleBackColor = false;
            this.bt_primarySchool.Click += new System.EventHandler(this.bt_School_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.Controls.Add(this.p_list, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 84);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1236, 811);
            this.tableLayoutPanel2.TabIndex = 24;
            // 
            // p_list
            // 
            this.p_list.AutoScroll = true;
            this.p_list.BackColor = System.Drawing.Color.Transparent;
            this.p_list.BorderColor = System.Drawing.Color.FromArgb(231, 231, 231);
            this.p_list.BorderNoneColor = System.Drawing.Color.White;
            this.p_list.BorderSideVisual = 15;
            this.p_list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p_list.BorderWidth = 1;
            this.p_list.Controls.Add(this.p_databody);
            this.p_list.Controls.Add(this.p_loading);
            this.p_list.Controls.Add(this.p_heading);
            this.p_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_list.IsRedrawBorder = true;
            this.p_list.Location = new System.Drawing.Point(27, 0);
            this.p_list.Margin = new System.Windows.Forms.Padding(0);
            this.p_list.Name = "p_list";
            this.p_list.Size = new System.Drawing.Size(1182, 761);
            this.p_list.TabIndex = 21;
            // 
            // p_databody
            // 
            this.p_databody.AutoScroll = true;
            this.p_databody.BackColor = System.Drawing.Color.Transparent;
            this.p_databody.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.p_databody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_databody.DownBack = null;
            this.p_databody.Location = new System.Drawing.Point(0, 50);
            this.p_databody.Margin = new System.Windows.Forms.Padding(4);
            this.p_databody.MouseBack = null;
            this.p_databody.Name = "p_databody";
            this.p_databody.NormlBack = null;
            this.p_databody.Size = new System.Drawing.Size(1180, 709);
            this.p_databody.TabIndex = 0;
            this.p_databody.Scroll += new System.Windows.Forms.ScrollEventHandler(this.p_databody_Scroll);
            // 
            // p_loading
            // 
            this.p_loading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_loading.Location = new System.Drawing.Point(0, 50);
            this.p_loading.Margin = new System.Windows.Forms.Padding(5);
            this.p_loading.Name = "p_loading";
            this.p_loading.Size = new System.Drawing.Size(1180, 709);
            this.p_loading.TabIndex = 2;
            // 
            // p_heading
            // 
            this.p_heading.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.p_heading.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.p_heading.Controls.Add(this.skinLine1);
            this.p_heading.Controls.Add(this.tableLayoutPanel3);
            this.p_heading.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.p_heading.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_heading.DownBack = null;
            this.p_heading.Location = new System.Drawing.Point(0, 0);
            this.p_heading.Margin = new System.Windows.Forms.Padding(0);
            this.p_heading.MouseBack = null;
            this.p_heading.Name = "p_heading";
            this.p_heading.NormlBack = null;
            this.p_heading.Size = new System.Drawing.Size(1180, 50);
            this.p_heading.TabIndex = 14;
            // 
            // skinLine1
            // 
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skinLine1.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(0, 48);
            this.skinLine1.Margin = new System.Windows.Forms.Padding(0);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(1180, 2);
            this.skinLine1.TabIndex = 9;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 7;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 280F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.lb_name, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lb_account, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.label1, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.label2, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.label3, 3, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1180, 50);
            this.tableLayoutPanel3.TabIndex = 8;
            // 
            // lb_name
            // 
            this.lb_name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_name.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_name.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lb_name.Location = new System.Drawing.Point(17, 0);
            this.lb_name.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lb_name.Name = "lb_name";
            this.lb_name.Size = new System.Drawing.Size(232, 50);
            this.lb_name.TabIndex = 3;
            this.lb_name.Text = "教师名称";
            this.lb_name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_account
            // 
            this.lb_account.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_account.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_account.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lb_account.Location = new System.Drawing.Point(257, 0);
            this.lb_account.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lb_account.Name = "lb_account";
            this.lb_account.Size = new System.Drawing.Size(192, 50);
            this.lb_account.TabIndex = 2;
            this.lb_account.Text = "教师账号";
            this.lb_account.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.label1.Location = new System.Drawing.Point(853, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(280, 50);
            this.label1.TabIndex = 4;
            this.label1.Text = "操作";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.label2.Location = new System.Drawing.Point(657, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(192, 50);
            this.label2.TabIndex = 5;
            this.label2.Text = "擅长科目";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.label3.Location = new System.Drawing.Point(457, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(192, 50);
            this.label3.TabIndex = 6;
            this.label3.Text = "目标年级";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TeacherList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMargin = new System.Drawing.Size(10, 10);
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.panel_top);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "TeacherList";
            this.Size = new System.Drawing.Size(1236, 895);
            this.Tag = "";
            this.Load += new System.EventHandler(this.TeacherList_Load);
            this.panel_top.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.p_search.ResumeLayout(false);
            this.p_search.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_search)).EndInit();
            this.panelEx5.ResumeLayout(false);
            this.Panel_Other.ResumeLayout(false);
            this.Panel_SeniorHigh.ResumeLayout(false);
            this.Panel_JunjorHigh.ResumeLayout(false);
            this.Panel_PrimarySchool.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.p_list.ResumeLayout(false);
            this.p_heading.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CCWin.SkinControl.SkinPanel p_heading;
        public CCWin.SkinControl.SkinWaterTextBox tb_search;
        public System.Windows.Forms.Button bt_other;
        public System.Windows.Forms.Button bt_seniorHigh;
        public System.Windows.Forms.Button bt_junjorHigh;
        public System.Windows.Forms.Button bt_primarySchool;
        private YxFudao_PC.Component.PanelEx p_list;
        private System.Windows.Forms.PictureBox pb_search;
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private YxFudao_PC.Component.PanelEx p_search;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        public System.Windows.Forms.Label lb_account;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label3;
        private YxFudao_PC.Component.LoadingControl p_loading;
        private CCWin.SkinControl.SkinLine skinLine1;
        private YxFudao_PC.Component.PanelEx Panel_PrimarySchool;
        private YxFudao_PC.Component.PanelEx Panel_JunjorHigh;
        private YxFudao_PC.Component.PanelEx Panel_SeniorHigh;
        private YxFudao_PC.Component.PanelEx Panel_Other;
        private YxFudao_PC.Component.PanelEx panelEx5;
        private CCWin.SkinControl.SkinPanel p_databody;
        public System.Windows.Forms.Label lb_name;
        private System.Windows.Forms.Panel panel1;
    }
}
