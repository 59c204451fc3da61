namespace sellaVio.View.Subscribe
{
    partial class SubscribeFrm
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
            this.panelEx1 = new sellaVio.View.CommonContrls.PanelEx();
            this.panelEx5 = new sellaVio.View.CommonContrls.PanelEx();
            this.bt_upload = new CCWin.SkinControl.SkinButton();
            this.pal_Times = new sellaVio.View.CommonContrls.PanelEx();
            this.flp_TimeCourseFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEx4 = new sellaVio.View.CommonContrls.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.panelTimes = new sellaVio.View.CommonContrls.PanelEx();
            this.HalfTableTimes = new System.Windows.Forms.TableLayoutPanel();
            this.tableTimes = new System.Windows.Forms.TableLayoutPanel();
            this.panelEx6 = new sellaVio.View.CommonContrls.PanelEx();
            this.tlp_DateFLow = new System.Windows.Forms.TableLayoutPanel();
            this.btn_lastweek = new System.Windows.Forms.Button();
            this.panel_right = new System.Windows.Forms.Panel();
            this.btn_nextweek = new System.Windows.Forms.Button();
            this.panel_left = new System.Windows.Forms.Panel();
            this.panelEx2 = new sellaVio.View.CommonContrls.PanelEx();
            this.timeList1 = new sellaVio.View.Res.ComboBoxList();
            this.teacherList1 = new sellaVio.View.Res.ComboBoxList();
            this.skinLine3 = new CCWin.SkinControl.SkinLine();
            this.RBtn_Half = new CCWin.SkinControl.SkinRadioButton();
            this.RBtn_Integer = new CCWin.SkinControl.SkinRadioButton();
            this.panel_top = new sellaVio.View.CommonContrls.PanelEx();
            this.lbl_showRuleFrm = new System.Windows.Forms.Label();
            this.lb_consultant = new System.Windows.Forms.Label();
            this.lb_content = new System.Windows.Forms.Label();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.panelEx1.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.pal_Times.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelTimes.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panel_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BorderColor = System.Drawing.Color.Black;
            this.panelEx1.BorderNoneColor = System.Drawing.Color.Black;
            this.panelEx1.BorderSideVisual = 15;
            this.panelEx1.BorderWidth = 1;
            this.panelEx1.Controls.Add(this.panelEx5);
            this.panelEx1.Controls.Add(this.pal_Times);
            this.panelEx1.Controls.Add(this.panelEx4);
            this.panelEx1.Controls.Add(this.panelTimes);
            this.panelEx1.Controls.Add(this.panelEx6);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Controls.Add(this.panel_top);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.IsRedrawBorder = true;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(945, 704);
            this.panelEx1.TabIndex = 0;
            // 
            // panelEx5
            // 
            this.panelEx5.BorderColor = System.Drawing.Color.Black;
            this.panelEx5.BorderNoneColor = System.Drawing.Color.Black;
            this.panelEx5.BorderSideVisual = 15;
            this.panelEx5.BorderWidth = 1;
            this.panelEx5.Controls.Add(this.bt_upload);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx5.IsRedrawBorder = true;
            this.panelEx5.Location = new System.Drawing.Point(0, 657);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(945, 47);
            this.panelEx5.TabIndex = 6;
            // 
            // bt_upload
            // 
            this.bt_upload.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_upload.BackColor = System.Drawing.Color.Transparent;
            this.bt_upload.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.bt_upload.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.bt_upload.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.bt_upload.DownBack = null;
            this.bt_upload.DownBaseColor = System.Drawing.Color.DarkOrange;
            this.bt_upload.FadeGlow = false;
            this.bt_upload.ForeColor = System.Drawing.Color.White;
            this.bt_upload.GlowColor = System.Drawing.Color.Transparent;
            this.bt_upload.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.bt_upload.IsDrawGlass = false;
            this.bt_upload.Location = new System.Drawing.Point(805, 8);
            this.bt_upload.MouseBack = null;
            this.bt_upload.MouseBaseColor = System.Drawing.Color.OrangeRed;
            this.bt_upload.Name = "bt_upload";
            this.bt_upload.NormlBack = null;
            this.bt_upload.Radius = 4;
            this.bt_upload.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.bt_upload.Size = new System.Drawing.Size(120, 32);
            this.bt_upload.TabIndex = 68;
            this.bt_upload.Text = "提交";
            this.bt_upload.UseVisualStyleBackColor = false;
            this.bt_upload.Click += new System.EventHandler(this.bt_upload_Click);
            // 
            // pal_Times
            // 
            this.pal_Times.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pal_Times.AutoScroll = true;
            this.pal_Times.BorderColor = System.Drawing.Color.Black;
            this.pal_Times.BorderNoneColor = System.Drawing.Color.Black;
            this.pal_Times.BorderSideVisual = 15;
            this.pal_Times.BorderWidth = 1;
            this.pal_Times.Controls.Add(this.flp_TimeCourseFlow);
            this.pal_Times.IsRedrawBorder = true;
            this.pal_Times.Location = new System.Drawing.Point(0, 500);
            this.pal_Times.Name = "pal_Times";
            this.pal_Times.Size = new System.Drawing.Size(945, 150);
            this.pal_Times.TabIndex = 5;
            // 
            // flp_TimeCourseFlow
            // 
            this.flp_TimeCourseFlow.AutoScroll = true;
            this.flp_TimeCourseFlow.AutoSize = true;
            this.flp_TimeCourseFlow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_TimeCourseFlow.Location = new System.Drawing.Point(0, 0);
            this.flp_TimeCourseFlow.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.flp_TimeCourseFlow.Name = "flp_TimeCourseFlow";
            this.flp_TimeCourseFlow.Size = new System.Drawing.Size(945, 150);
            this.flp_TimeCourseFlow.TabIndex = 0;
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.White;
            this.panelEx4.BorderColor = System.Drawing.Color.Black;
            this.panelEx4.BorderNoneColor = System.Drawing.Color.Black;
            this.panelEx4.BorderSideVisual = 15;
            this.panelEx4.BorderWidth = 1;
            this.panelEx4.Controls.Add(this.label1);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.IsRedrawBorder = true;
            this.panelEx4.Location = new System.Drawing.Point(0, 463);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(945, 36);
            this.panelEx4.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(41, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "已选";
            // 
            // panelTimes
            // 
            this.panelTimes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.panelTimes.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.panelTimes.BorderNoneColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(217)))), ((int)(((byte)(217)))));
            this.panelTimes.BorderSideVisual = 15;
            this.panelTimes.BorderWidth = 1;
            this.panelTimes.Controls.Add(this.HalfTableTimes);
            this.panelTimes.Controls.Add(this.tableTimes);
            this.panelTimes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTimes.IsRedrawBorder = true;
            this.panelTimes.Location = new System.Drawing.Point(0, 152);
            this.panelTimes.Name = "panelTimes";
            this.panelTimes.Size = new System.Drawing.Size(945, 311);
            this.panelTimes.TabIndex = 3;
            // 
            // HalfTableTimes
            // 
            this.HalfTableTimes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.HalfTableTimes.ColumnCount = 5;
            this.HalfTableTimes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.HalfTableTimes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.HalfTableTimes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.HalfTableTimes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.HalfTableTimes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.HalfTableTimes.Location = new System.Drawing.Point(0, 0);
            this.HalfTableTimes.Name = "HalfTableTimes";
            this.HalfTableTimes.RowCount = 4;
            this.HalfTableTimes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.HalfTableTimes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.HalfTableTimes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.HalfTableTimes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.HalfTableTimes.Size = new System.Drawing.Size(945, 311);
            this.HalfTableTimes.TabIndex = 1;
            // 
            // tableTimes
            // 
            this.tableTimes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableTimes.ColumnCount = 5;
            this.tableTimes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableTimes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableTimes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableTimes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableTimes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableTimes.Location = new System.Drawing.Point(0, 0);
            this.tableTimes.Name = "tableTimes";
            this.tableTimes.RowCount = 4;
            this.tableTimes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableTimes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableTimes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableTimes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableTimes.Size = new System.Drawing.Size(945, 311);
            this.tableTimes.TabIndex = 0;
            // 
            // panelEx6
            // 
            this.panelEx6.BorderColor = System.Drawing.Color.Black;
            this.panelEx6.BorderNoneColor = System.Drawing.Color.Black;
            this.panelEx6.BorderSideVisual = 15;
            this.panelEx6.BorderWidth = 1;
            this.panelEx6.Controls.Add(this.tlp_DateFLow);
            this.panelEx6.Controls.Add(this.btn_lastweek);
            this.panelEx6.Controls.Add(this.panel_right);
            this.panelEx6.Controls.Add(this.btn_nextweek);
            this.panelEx6.Controls.Add(this.panel_left);
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx6.IsRedrawBorder = true;
            this.panelEx6.Location = new System.Drawing.Point(0, 84);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(945, 68);
            this.panelEx6.TabIndex = 8;
            // 
            // tlp_DateFLow
            // 
            this.tlp_DateFLow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlp_DateFLow.BackColor = System.Drawing.Color.White;
            this.tlp_DateFLow.ColumnCount = 7;
            this.tlp_DateFLow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tlp_DateFLow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tlp_DateFLow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlp_DateFLow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tlp_DateFLow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlp_DateFLow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tlp_DateFLow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
            this.tlp_DateFLow.Location = new System.Drawing.Point(101, 0);
            this.tlp_DateFLow.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_DateFLow.Name = "tlp_DateFLow";
            this.tlp_DateFLow.RowCount = 1;
            this.tlp_DateFLow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_DateFLow.Size = new System.Drawing.Size(743, 64);
            this.tlp_DateFLow.TabIndex = 5;
            // 
            // btn_lastweek
            // 
            this.btn_lastweek.BackColor = System.Drawing.Color.White;
            this.btn_lastweek.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_lastweek.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_lastweek.ForeColor = System.Drawing.Color.White;
            this.btn_lastweek.Image = global::sellaVio.Properties.Resources.约课左箭头常态;
            this.btn_lastweek.Location = new System.Drawing.Point(20, 0);
            this.btn_lastweek.Name = "btn_lastweek";
            this.btn_lastweek.Size = new System.Drawing.Size(75, 68);
            this.btn_lastweek.TabIndex = 1;
            this.btn_lastweek.UseVisualStyleBackColor = true;
            this.btn_lastweek.Click += new System.EventHandler(this.btn_lastweek_Click);
            this.btn_lastweek.MouseEnter += new System.EventHandler(this.btn_lastweek_MouseEnter);
            this.btn_lastweek.MouseLeave += new System.EventHandler(this.btn_lastweek_MouseLeave);
            // 
            // panel_right
            // 
            this.panel_right.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_right.Location = new System.Drawing.Point(925, 0);
            this.panel_right.Name = "panel_right";
            this.panel_right.Size = new System.Drawing.Size(20, 64);
            this.panel_right.TabIndex = 3;
            // 
            // btn_nextweek
            // 
            this.btn_nextweek.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_nextweek.BackColor = System.Drawing.Color.White;
            this.btn_nextweek.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_nextweek.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_nextweek.ForeColor = System.Drawing.Color.White;
            this.btn_nextweek.Image = global::sellaVio.Properties.Resources.约课右箭头常态;
            this.btn_nextweek.Location = new System.Drawing.Point(850, 0);
            this.btn_nextweek.Name = "btn_nextweek";
            this.btn_nextweek.Size = new System.Drawing.Size(75, 68);
            this.btn_nextweek.TabIndex = 0;
            this.btn_nextweek.UseVisualStyleBackColor = false;
            this.btn_nextweek.Click += new System.EventHandler(this.btn_nextweek_Click);
            this.btn_nextweek.MouseEnter += new System.EventHandler(this.btn_nextweek_MouseEnter);
            this.btn_nextweek.MouseLeave += new System.EventHandler(this.btn_nextweek_MouseLeave);
            // 
            // panel_left
            // 
            this.panel_left.Location = new System.Drawing.Point(0, 0);
            this.panel_left.Name = "panel_left";
            this.panel_left.Size = new System.Drawing.Size(20, 64);
            this.panel_left.TabIndex = 2;
            // 
            // panelEx2
            // 
            this.panelEx2.BorderColor = System.Drawing.Color.Black;
            this.panelEx2.BorderNoneColor = System.Drawing.Color.Black;
            this.panelEx2.BorderSideVisual = 15;
            this.panelEx2.BorderWidth = 1;
            this.panelEx2.Controls.Add(this.timeList1);
            this.panelEx2.Controls.Add(this.teacherList1);
            this.panelEx2.Controls.Add(this.skinLine3);
            this.panelEx2.Controls.Add(this.RBtn_Half);
            this.panelEx2.Controls.Add(this.RBtn_Integer);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.IsRedrawBorder = true;
            this.panelEx2.Location = new System.Drawing.Point(0, 40);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(945, 44);
            this.panelEx2.TabIndex = 2;
            // 
            // timeList1
            // 
            this.timeList1.BorderColor = System.Drawing.Color.Black;
            this.timeList1.BorderNoneColor = System.Drawing.Color.Black;
            this.timeList1.BorderSideVisual = 15;
            this.timeList1.BorderWidth = 1;
            this.timeList1.ControlBoderColor = System.Drawing.Color.White;
            this.timeList1.IsRedrawBorder = true;
            this.timeList1.ItemFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.timeList1.ItemForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(36)))), ((int)(((byte)(35)))));
            this.timeList1.ItemHeight = 36;
            this.timeList1.ItemOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(238)))), ((int)(((byte)(231)))));
            this.timeList1.ItemOverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.timeList1.Location = new System.Drawing.Point(158, 0);
            this.timeList1.Margin = new System.Windows.Forms.Padding(0);
            this.timeList1.Name = "timeList1";
            this.timeList1.Size = new System.Drawing.Size(124, 36);
            this.timeList1.TabIndex = 13;
            // 
            // teacherList1
            // 
            this.teacherList1.BorderColor = System.Drawing.Color.Black;
            this.teacherList1.BorderNoneColor = System.Drawing.Color.Black;
            this.teacherList1.BorderSideVisual = 15;
            this.teacherList1.BorderWidth = 1;
            this.teacherList1.ControlBoderColor = System.Drawing.Color.White;
            this.teacherList1.IsRedrawBorder = true;
            this.teacherList1.ItemFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.teacherList1.ItemForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(36)))), ((int)(((byte)(35)))));
            this.teacherList1.ItemHeight = 36;
            this.teacherList1.ItemOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(238)))), ((int)(((byte)(231)))));
            this.teacherList1.ItemOverForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.teacherList1.Location = new System.Drawing.Point(20, 0);
            this.teacherList1.Margin = new System.Windows.Forms.Padding(0);
            this.teacherList1.Name = "teacherList1";
            this.teacherList1.Size = new System.Drawing.Size(116, 36);
            this.teacherList1.TabIndex = 12;
            // 
            // skinLine3
            // 
            this.skinLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skinLine3.BackColor = System.Drawing.Color.Transparent;
            this.skinLine3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.skinLine3.LineHeight = 5;
            this.skinLine3.Location = new System.Drawing.Point(3, 36);
            this.skinLine3.Name = "skinLine3";
            this.skinLine3.Size = new System.Drawing.Size(945, 5);
            this.skinLine3.TabIndex = 11;
            this.skinLine3.Text = "skinLine3";
            // 
            // RBtn_Half
            // 
            this.RBtn_Half.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RBtn_Half.AutoSize = true;
            this.RBtn_Half.BackColor = System.Drawing.Color.Transparent;
            this.RBtn_Half.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(105)))), ((int)(((byte)(100)))));
            this.RBtn_Half.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.RBtn_Half.DownBack = null;
            this.RBtn_Half.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.RBtn_Half.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(105)))), ((int)(((byte)(100)))));
            this.RBtn_Half.Location = new System.Drawing.Point(828, 8);
            this.RBtn_Half.MouseBack = null;
            this.RBtn_Half.Name = "RBtn_Half";
            this.RBtn_Half.NormlBack = null;
            this.RBtn_Half.SelectedDownBack = null;
            this.RBtn_Half.SelectedMouseBack = null;
            this.RBtn_Half.SelectedNormlBack = null;
            this.RBtn_Half.Size = new System.Drawing.Size(83, 24);
            this.RBtn_Half.TabIndex = 10;
            this.RBtn_Half.TabStop = true;
            this.RBtn_Half.Text = "半点上课";
            this.RBtn_Half.UseVisualStyleBackColor = false;
            this.RBtn_Half.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // RBtn_Integer
            // 
            this.RBtn_Integer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RBtn_Integer.AutoSize = true;
            this.RBtn_Integer.BackColor = System.Drawing.Color.Transparent;
            this.RBtn_Integer.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(76)))));
            this.RBtn_Integer.Checked = true;
            this.RBtn_Integer.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.RBtn_Integer.DownBack = null;
            this.RBtn_Integer.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.RBtn_Integer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(76)))));
            this.RBtn_Integer.Location = new System.Drawing.Point(722, 8);
            this.RBtn_Integer.MouseBack = null;
            this.RBtn_Integer.Name = "RBtn_Integer";
            this.RBtn_Integer.NormlBack = null;
            this.RBtn_Integer.SelectedDownBack = null;
            this.RBtn_Integer.SelectedMouseBack = null;
            this.RBtn_Integer.SelectedNormlBack = null;
            this.RBtn_Integer.Size = new System.Drawing.Size(83, 24);
            this.RBtn_Integer.TabIndex = 9;
            this.RBtn_Integer.TabStop = true;
            this.RBtn_Integer.Text = "整点上课";
            this.RBtn_Integer.UseVisualStyleBackColor = false;
            this.RBtn_Integer.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // panel_top
            // 
            this.panel_top.BorderColor = System.Drawing.Color.Black;
            this.panel_top.BorderNoneColor = System.Drawing.Color.Black;
            this.panel_top.BorderSideVisual = 15;
            this.panel_top.BorderWidth = 1;
            this.panel_top.Controls.Add(this.lbl_showRuleFrm);
            this.panel_top.Controls.Add(this.lb_consultant);
            this.panel_top.Controls.Add(this.lb_content);
            this.panel_top.Controls.Add(this.skinLine1);
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.IsRedrawBorder = false;
            this.panel_top.Location = new System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(945, 40);
            this.panel_top.TabIndex = 1;
            // 
            // lbl_showRuleFrm
            // 
            this.lbl_showRuleFrm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_showRuleFrm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_showRuleFrm.ForeColor = System.Drawing.SystemColors.Control;
            this.lbl_showRuleFrm.Image = global::sellaVio.Properties.Resources.约课说明图标;
            this.lbl_showRuleFrm.Location = new System.Drawing.Point(826, 8);
            this.lbl_showRuleFrm.Name = "lbl_showRuleFrm";
            this.lbl_showRuleFrm.Size = new System.Drawing.Size(24, 24);
            this.lbl_showRuleFrm.TabIndex = 6;
            this.lbl_showRuleFrm.Click += new System.EventHandler(this.lbl_ShowRuleFrm_Click);
            // 
            // lb_consultant
            // 
            this.lb_consultant.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_consultant.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_consultant.ForeColor = System.Drawing.SystemColors.Control;
            this.lb_consultant.Image = global::sellaVio.Properties.Resources.约课顾问图标;
            this.lb_consultant.Location = new System.Drawing.Point(887, 6);
            this.lb_consultant.Name = "lb_consultant";
            this.lb_consultant.Size = new System.Drawing.Size(24, 27);
            this.lb_consultant.TabIndex = 5;
            this.lb_consultant.Click += new System.EventHandler(this.lb_consultant_Click);
            // 
            // lb_content
            // 
            this.lb_content.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lb_content.AutoSize = true;
            this.lb_content.Font = new System.Drawing.Font("Microsoft YaHei UI", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_content.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(63)))), ((int)(((byte)(60)))));
            this.lb_content.Location = new System.Drawing.Point(427, 9);
            this.lb_content.Name = "lb_content";
            this.lb_content.Size = new System.Drawing.Size(82, 24);
            this.lb_content.TabIndex = 2;
            this.lb_content.Text = "在线约课";
            this.lb_content.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinLine1
            // 
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skinLine1.LineColor = System.Drawing.Color.Gainsboro;
            this.skinLine1.LineHeight = 2;
            this.skinLine1.Location = new System.Drawing.Point(0, 39);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(945, 1);
            this.skinLine1.TabIndex = 3;
            this.skinLine1.Text = "skinLine1";
            // 
            // SubscribeFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelEx1);
            this.Name = "SubscribeFrm";
            this.Size = new System.Drawing.Size(945, 704);
            this.Load += new System.EventHandler(this.SubscribeFrm_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.pal_Times.ResumeLayout(false);
            this.pal_Times.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.panelTimes.ResumeLayout(false);
            this.panelEx6.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.ResumeLayout(false);

        }

        private sellaVio.View.CommonContrls.PanelEx panelEx1;
        private sellaVio.View.CommonContrls.PanelEx panel_top;
        private System.Windows.Forms.Label lb_content;
        private CCWin.SkinControl.SkinLine skinLine1;
        private System.Windows.Forms.Label lb_consultant;
        private sellaVio.View.CommonContrls.PanelEx panelEx2;
        private sellaVio.View.CommonContrls.PanelEx panelEx4;
        private sellaVio.View.CommonContrls.PanelEx panelTimes;
        private System.Windows.Forms.Label label1;
        private sellaVio.View.CommonContrls.PanelEx pal_Times;
        private sellaVio.View.CommonContrls.PanelEx panelEx5;
        private System.Windows.Forms.TableLayoutPanel tableTimes;
        private CCWin.SkinControl.SkinRadioButton RBtn_Half;
        private CCWin.SkinControl.SkinRadioButton RBtn_Integer;
        private sellaVio.View.CommonContrls.PanelEx panelEx6;
        private System.Windows.Forms.Button btn_lastweek;
        private System.Windows.Forms.Panel panel_right;
        private System.Windows.Forms.Button btn_nextweek;
        private System.Windows.Forms.Panel panel_left;
        private CCWin.SkinControl.SkinLine skinLine3;
        private CCWin.SkinControl.SkinButton bt_upload;
        private System.Windows.Forms.TableLayoutPanel tlp_DateFLow;
        private System.Windows.Forms.FlowLayoutPanel flp_TimeCourseFlow;
        private System.Windows.Forms.TableLayoutPanel HalfTableTimes;
        private System.Windows.Forms.Label lbl_showRuleFrm;
        private sellaVio.View.Res.ComboBoxList teacherList1;
        private sellaVio.View.Res.ComboBoxList timeList1;
    }
}
