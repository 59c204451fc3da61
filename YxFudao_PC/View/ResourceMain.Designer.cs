namespace YxFudao_PC.View
{
    partial class ResourceMain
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_Body = new System.Windows.Forms.Panel();
            this.panel_Top = new YxFudao_PC.Component.PanelEx();
            this.btn_upload = new CCWin.SkinControl.SkinButton();
            this.pe_search = new YxFudao_PC.Component.PanelEx();
            this.pic_ClearSearch = new System.Windows.Forms.PictureBox();
            this.tb_search = new CCWin.SkinControl.SkinWaterTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pb_search = new System.Windows.Forms.PictureBox();
            this.flp_btn = new YxFudao_PC.Component.PanelEx();
            this.Panel_Remark = new YxFudao_PC.Component.PanelEx();
            this.bt_mark = new System.Windows.Forms.Button();
            this.Panel_Img = new YxFudao_PC.Component.PanelEx();
            this.bt_myImg = new System.Windows.Forms.Button();
            this.Panel_SomeOnePPT = new YxFudao_PC.Component.PanelEx();
            this.btn_CertainPPT = new System.Windows.Forms.Button();
            this.Panel_PPT = new YxFudao_PC.Component.PanelEx();
            this.btn_ppt = new System.Windows.Forms.Button();
            this.Panel_Doc = new YxFudao_PC.Component.PanelEx();
            this.bt_myDoc = new System.Windows.Forms.Button();
            this.tb_Resbody = new System.Windows.Forms.TabControl();
            this.tp_Mark = new System.Windows.Forms.TabPage();
            this.panelEx1 = new YxFudao_PC.Component.PanelEx();
            this.flp_Mark = new System.Windows.Forms.FlowLayoutPanel();
            this.tp_MyImg = new System.Windows.Forms.TabPage();
            this.panelEx3 = new YxFudao_PC.Component.PanelEx();
            this.flp_MyImg = new System.Windows.Forms.FlowLayoutPanel();
            this.tp_MyDoc = new System.Windows.Forms.TabPage();
            this.panelEx4 = new YxFudao_PC.Component.PanelEx();
            this.flp_Mydoc = new System.Windows.Forms.FlowLayoutPanel();
            this.tp_PPT = new System.Windows.Forms.TabPage();
            this.panelEx5 = new YxFudao_PC.Component.PanelEx();
            this.flp_PPT = new System.Windows.Forms.FlowLayoutPanel();
            this.tp_CertainPPT = new System.Windows.Forms.TabPage();
            this.panelEx6 = new YxFudao_PC.Component.PanelEx();
            this.flp_CertainPPT = new System.Windows.Forms.FlowLayoutPanel();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.bt_close = new System.Windows.Forms.Button();
            this.bt_fresh = new System.Windows.Forms.Button();
            this.panel_Body.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.pe_search.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ClearSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_search)).BeginInit();
            this.flp_btn.SuspendLayout();
            this.Panel_Remark.SuspendLayout();
            this.Panel_Img.SuspendLayout();
            this.Panel_SomeOnePPT.SuspendLayout();
            this.Panel_PPT.SuspendLayout();
            this.Panel_Doc.SuspendLayout();
            this.tb_Resbody.SuspendLayout();
            this.tp_Mark.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.tp_MyImg.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.tp_MyDoc.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.tp_PPT.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.tp_CertainPPT.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.p_topBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Body
            // 
            this.panel_Body.BackColor = System.Drawing.Color.White;
            this.panel_Body.Controls.Add(this.panel_Top);
            this.panel_Body.Controls.Add(this.tb_Resbody);
            this.panel_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Body.Location = new System.Drawing.Point(0, 40);
            this.panel_Body.Name = "panel_Body";
            this.panel_Body.Size = new System.Drawing.Size(800, 600);
            this.panel_Body.TabIndex = 0;
            // 
            // panel_Top
            // 
            this.panel_Top.BackColor = System.Drawing.Color.White;
            this.panel_Top.BorderColor = System.Drawing.Color.Black;
            this.panel_Top.BorderNoneColor = System.Drawing.Color.Black;
            this.panel_Top.BorderSideVisual = 15;
            this.panel_Top.BorderWidth = 1;
            this.panel_Top.Controls.Add(this.btn_upload);
            this.panel_Top.Controls.Add(this.pe_search);
            this.panel_Top.Controls.Add(this.flp_btn);
            this.panel_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Top.IsRedrawBorder = true;
            this.panel_Top.Location = new System.Drawing.Point(0, 0);
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.Size = new System.Drawing.Size(800, 40);
            this.panel_Top.TabIndex = 0;
            this.panel_Top.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_Top_MouseDown);
            // 
            // btn_upload
            // 
            this.btn_upload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_upload.BackColor = System.Drawing.Color.White;
            this.btn_upload.BaseColor = System.Drawing.Color.White;
            this.btn_upload.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.btn_upload.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_upload.DownBack = null;
            this.btn_upload.DownBaseColor = System.Drawing.Color.Silver;
            this.btn_upload.FadeGlow = false;
            this.btn_upload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.btn_upload.GlowColor = System.Drawing.Color.Transparent;
            this.btn_upload.InnerBorderColor = System.Drawing.Color.White;
            this.btn_upload.IsDrawGlass = false;
            this.btn_upload.Location = new System.Drawing.Point(726, 6);
            this.btn_upload.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_upload.MouseBack = null;
            this.btn_upload.MouseBaseColor = System.Drawing.Color.White;
            this.btn_upload.Name = "btn_upload";
            this.btn_upload.NormlBack = null;
            this.btn_upload.Radius = 4;
            this.btn_upload.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_upload.Size = new System.Drawing.Size(64, 28);
            this.btn_upload.TabIndex = 24;
            this.btn_upload.Text = "上传";
            this.btn_upload.UseVisualStyleBackColor = false;
            this.btn_upload.Click += new System.EventHandler(this.btn_upload_Click);
            // 
            // pe_search
            // 
            this.pe_search.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pe_search.BackColor = System.Drawing.Color.Transparent;
            this.pe_search.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pe_search.BorderNoneColor = System.Drawing.Color.Black;
            this.pe_search.BorderSideVisual = 15;
            this.pe_search.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pe_search.BorderWidth = 1;
            this.pe_search.Controls.Add(this.pic_ClearSearch);
            this.pe_search.Controls.Add(this.tb_search);
            this.pe_search.Controls.Add(this.panel1);
            this.pe_search.Controls.Add(this.pb_search);
            this.pe_search.IsRedrawBorder = true;
            this.pe_search.Location = new System.Drawing.Point(390, 5);
            this.pe_search.Margin = new System.Windows.Forms.Padding(0);
            this.pe_search.Name = "pe_search";
            this.pe_search.Size = new System.Drawing.Size(325, 30);
            this.pe_search.TabIndex = 23;
            // 
            // pic_ClearSearch
            // 
            this.pic_ClearSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pic_ClearSearch.Image = global::YxFudao_PC.Properties.Resources.清除;
            this.pic_ClearSearch.Location = new System.Drawing.Point(271, 6);
            this.pic_ClearSearch.Name = "pic_ClearSearch";
            this.pic_ClearSearch.Size = new System.Drawing.Size(15, 15);
            this.pic_ClearSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_ClearSearch.TabIndex = 0;
            this.pic_ClearSearch.TabStop = false;
            this.pic_ClearSearch.Visible = false;
            this.pic_ClearSearch.Click += new System.EventHandler(this.pic_ClearSearch_Click);
            // 
            // tb_search
            // 
            this.tb_search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_search.BackColor = System.Drawing.Color.White;
            this.tb_search.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_search.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tb_search.Location = new System.Drawing.Point(12, 4);
            this.tb_search.Margin = new System.Windows.Forms.Padding(0);
            this.tb_search.Name = "tb_search";
            this.tb_search.Size = new System.Drawing.Size(277, 19);
            this.tb_search.TabIndex = 20;
            this.tb_search.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(191)))), ((int)(((byte)(191)))));
            this.tb_search.WaterText = "输入文件名称";
            this.tb_search.TextChanged += new System.EventHandler(this.tb_search_TextChanged);
            this.tb_search.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_search_KeyDown);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(12, 28);
            this.panel1.TabIndex = 21;
            // 
            // pb_search
            // 
            this.pb_search.BackgroundImage = global::YxFudao_PC.Properties.Resources.searchDefault;
            this.pb_search.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pb_search.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pb_search.Dock = System.Windows.Forms.DockStyle.Right;
            this.pb_search.Location = new System.Drawing.Point(293, 0);
            this.pb_search.Name = "pb_search";
            this.pb_search.Size = new System.Drawing.Size(30, 28);
            this.pb_search.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_search.TabIndex = 0;
            this.pb_search.TabStop = false;
            this.pb_search.Click += new System.EventHandler(this.pb_search_Click);
            // 
            // flp_btn
            // 
            this.flp_btn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.flp_btn.BorderNoneColor = System.Drawing.Color.White;
            this.flp_btn.BorderSideVisual = 15;
            this.flp_btn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flp_btn.BorderWidth = 1;
            this.flp_btn.Controls.Add(this.Panel_Remark);
            this.flp_btn.Controls.Add(this.Panel_Img);
            this.flp_btn.Controls.Add(this.Panel_SomeOnePPT);
            this.flp_btn.Controls.Add(this.Panel_PPT);
            this.flp_btn.Controls.Add(this.Panel_Doc);
            this.flp_btn.IsRedrawBorder = true;
            this.flp_btn.Location = new System.Drawing.Point(14, 5);
            this.flp_btn.Margin = new System.Windows.Forms.Padding(0);
            this.flp_btn.Name = "flp_btn";
            this.flp_btn.Size = new System.Drawing.Size(363, 28);
            this.flp_btn.TabIndex = 22;
            // 
            // Panel_Remark
            // 
            this.Panel_Remark.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.Panel_Remark.BorderNoneColor = System.Drawing.Color.Transparent;
            this.Panel_Remark.BorderSideVisual = 2;
            this.Panel_Remark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel_Remark.BorderWidth = 1;
            this.Panel_Remark.Controls.Add(this.bt_mark);
            this.Panel_Remark.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel_Remark.IsRedrawBorder = true;
            this.Panel_Remark.Location = new System.Drawing.Point(293, 0);
            this.Panel_Remark.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_Remark.Name = "Panel_Remark";
            this.Panel_Remark.Size = new System.Drawing.Size(68, 26);
            this.Panel_Remark.TabIndex = 23;
            this.Panel_Remark.Tag = "1";
            // 
            // bt_mark
            // 
            this.bt_mark.BackColor = System.Drawing.Color.Transparent;
            this.bt_mark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bt_mark.FlatAppearance.BorderSize = 0;
            this.bt_mark.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_mark.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.bt_mark.Location = new System.Drawing.Point(0, 0);
            this.bt_mark.Margin = new System.Windows.Forms.Padding(0);
            this.bt_mark.Name = "bt_mark";
            this.bt_mark.Size = new System.Drawing.Size(66, 24);
            this.bt_mark.TabIndex = 17;
            this.bt_mark.Tag = "1";
            this.bt_mark.Text = "收藏";
            this.bt_mark.UseVisualStyleBackColor = false;
            this.bt_mark.Click += new System.EventHandler(this.bt_mark_Click);
            // 
            // Panel_Img
            // 
            this.Panel_Img.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.Panel_Img.BorderNoneColor = System.Drawing.Color.Transparent;
            this.Panel_Img.BorderSideVisual = 2;
            this.Panel_Img.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel_Img.BorderWidth = 1;
            this.Panel_Img.Controls.Add(this.bt_myImg);
            this.Panel_Img.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel_Img.IsRedrawBorder = true;
            this.Panel_Img.Location = new System.Drawing.Point(225, 0);
            this.Panel_Img.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_Img.Name = "Panel_Img";
            this.Panel_Img.Size = new System.Drawing.Size(68, 26);
            this.Panel_Img.TabIndex = 22;
            // 
            // bt_myImg
            // 
            this.bt_myImg.BackColor = System.Drawing.Color.Transparent;
            this.bt_myImg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bt_myImg.FlatAppearance.BorderSize = 0;
            this.bt_myImg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_myImg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.bt_myImg.Location = new System.Drawing.Point(0, 0);
            this.bt_myImg.Margin = new System.Windows.Forms.Padding(0);
            this.bt_myImg.Name = "bt_myImg";
            this.bt_myImg.Size = new System.Drawing.Size(66, 24);
            this.bt_myImg.TabIndex = 18;
            this.bt_myImg.Tag = "2";
            this.bt_myImg.Text = "图片";
            this.bt_myImg.UseVisualStyleBackColor = false;
            this.bt_myImg.Click += new System.EventHandler(this.bt_myImg_Click);
            // 
            // Panel_SomeOnePPT
            // 
            this.Panel_SomeOnePPT.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.Panel_SomeOnePPT.BorderNoneColor = System.Drawing.Color.Transparent;
            this.Panel_SomeOnePPT.BorderSideVisual = 2;
            this.Panel_SomeOnePPT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel_SomeOnePPT.BorderWidth = 1;
            this.Panel_SomeOnePPT.Controls.Add(this.btn_CertainPPT);
            this.Panel_SomeOnePPT.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel_SomeOnePPT.IsRedrawBorder = true;
            this.Panel_SomeOnePPT.Location = new System.Drawing.Point(136, 0);
            this.Panel_SomeOnePPT.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_SomeOnePPT.Name = "Panel_SomeOnePPT";
            this.Panel_SomeOnePPT.Size = new System.Drawing.Size(89, 26);
            this.Panel_SomeOnePPT.TabIndex = 25;
            // 
            // btn_CertainPPT
            // 
            this.btn_CertainPPT.BackColor = System.Drawing.Color.Transparent;
            this.btn_CertainPPT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_CertainPPT.FlatAppearance.BorderSize = 0;
            this.btn_CertainPPT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_CertainPPT.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_CertainPPT.Location = new System.Drawing.Point(0, 0);
            this.btn_CertainPPT.Margin = new System.Windows.Forms.Padding(0);
            this.btn_CertainPPT.Name = "btn_CertainPPT";
            this.btn_CertainPPT.Size = new System.Drawing.Size(87, 24);
            this.btn_CertainPPT.TabIndex = 16;
            this.btn_CertainPPT.Tag = "5";
            this.btn_CertainPPT.Text = "张十三的讲义";
            this.btn_CertainPPT.UseVisualStyleBackColor = false;
            this.btn_CertainPPT.Click += new System.EventHandler(this.btn_CertainPPT_Click);
            // 
            // Panel_PPT
            // 
            this.Panel_PPT.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.Panel_PPT.BorderNoneColor = System.Drawing.Color.Transparent;
            this.Panel_PPT.BorderSideVisual = 2;
            this.Panel_PPT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel_PPT.BorderWidth = 1;
            this.Panel_PPT.Controls.Add(this.btn_ppt);
            this.Panel_PPT.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel_PPT.IsRedrawBorder = true;
            this.Panel_PPT.Location = new System.Drawing.Point(68, 0);
            this.Panel_PPT.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_PPT.Name = "Panel_PPT";
            this.Panel_PPT.Size = new System.Drawing.Size(68, 26);
            this.Panel_PPT.TabIndex = 24;
            // 
            // btn_ppt
            // 
            this.btn_ppt.BackColor = System.Drawing.Color.Transparent;
            this.btn_ppt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_ppt.FlatAppearance.BorderSize = 0;
            this.btn_ppt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ppt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_ppt.Location = new System.Drawing.Point(0, 0);
            this.btn_ppt.Margin = new System.Windows.Forms.Padding(0);
            this.btn_ppt.Name = "btn_ppt";
            this.btn_ppt.Size = new System.Drawing.Size(66, 24);
            this.btn_ppt.TabIndex = 16;
            this.btn_ppt.Tag = "4";
            this.btn_ppt.Text = "在线讲义";
            this.btn_ppt.UseVisualStyleBackColor = false;
            this.btn_ppt.Click += new System.EventHandler(this.btn_ppt_Click);
            // 
            // Panel_Doc
            // 
            this.Panel_Doc.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.Panel_Doc.BorderNoneColor = System.Drawing.Color.Transparent;
            this.Panel_Doc.BorderSideVisual = 2;
            this.Panel_Doc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel_Doc.BorderWidth = 1;
            this.Panel_Doc.Controls.Add(this.bt_myDoc);
            this.Panel_Doc.Dock = System.Windows.Forms.DockStyle.Left;
            this.Panel_Doc.IsRedrawBorder = true;
            this.Panel_Doc.Location = new System.Drawing.Point(0, 0);
            this.Panel_Doc.Margin = new System.Windows.Forms.Padding(0);
            this.Panel_Doc.Name = "Panel_Doc";
            this.Panel_Doc.Size = new System.Drawing.Size(68, 26);
            this.Panel_Doc.TabIndex = 21;
            // 
            // bt_myDoc
            // 
            this.bt_myDoc.BackColor = System.Drawing.Color.Transparent;
            this.bt_myDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bt_myDoc.FlatAppearance.BorderSize = 0;
            this.bt_myDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_myDoc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.bt_myDoc.Location = new System.Drawing.Point(0, 0);
            this.bt_myDoc.Margin = new System.Windows.Forms.Padding(0);
            this.bt_myDoc.Name = "bt_myDoc";
            this.bt_myDoc.Size = new System.Drawing.Size(66, 24);
            this.bt_myDoc.TabIndex = 19;
            this.bt_myDoc.Tag = "3";
            this.bt_myDoc.Text = "文档";
            this.bt_myDoc.UseVisualStyleBackColor = false;
            this.bt_myDoc.Click += new System.EventHandler(this.bt_myDoc_Click);
            // 
            // tb_Resbody
            // 
            this.tb_Resbody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Resbody.Controls.Add(this.tp_Mark);
            this.tb_Resbody.Controls.Add(this.tp_MyImg);
            this.tb_Resbody.Controls.Add(this.tp_MyDoc);
            this.tb_Resbody.Controls.Add(this.tp_PPT);
            this.tb_Resbody.Controls.Add(this.tp_CertainPPT);
            this.tb_Resbody.Location = new System.Drawing.Point(-9, 12);
            this.tb_Resbody.Margin = new System.Windows.Forms.Padding(0);
            this.tb_Resbody.Name = "tb_Resbody";
            this.tb_Resbody.SelectedIndex = 0;
            this.tb_Resbody.Size = new System.Drawing.Size(818, 598);
            this.tb_Resbody.TabIndex = 0;
            // 
            // tp_Mark
            // 
            this.tp_Mark.Controls.Add(this.panelEx1);
            this.tp_Mark.Location = new System.Drawing.Point(4, 22);
            this.tp_Mark.Name = "tp_Mark";
            this.tp_Mark.Size = new System.Drawing.Size(810, 572);
            this.tp_Mark.TabIndex = 0;
            this.tp_Mark.Text = "tabPage1";
            this.tp_Mark.UseVisualStyleBackColor = true;
            // 
            // panelEx1
            // 
            this.panelEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.panelEx1.BorderNoneColor = System.Drawing.Color.White;
            this.panelEx1.BorderSideVisual = 7;
            this.panelEx1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEx1.BorderWidth = 1;
            this.panelEx1.Controls.Add(this.flp_Mark);
            this.panelEx1.IsRedrawBorder = true;
            this.panelEx1.Location = new System.Drawing.Point(19, 15);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(773, 542);
            this.panelEx1.TabIndex = 0;
            // 
            // flp_Mark
            // 
            this.flp_Mark.AutoScroll = true;
            this.flp_Mark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_Mark.Location = new System.Drawing.Point(0, 0);
            this.flp_Mark.Margin = new System.Windows.Forms.Padding(0);
            this.flp_Mark.Name = "flp_Mark";
            this.flp_Mark.Size = new System.Drawing.Size(771, 540);
            this.flp_Mark.TabIndex = 14;
            this.flp_Mark.Scroll += new System.Windows.Forms.ScrollEventHandler(this.flp_Scroll);
            this.flp_Mark.Resize += new System.EventHandler(this.flp_Resize);
            // 
            // tp_MyImg
            // 
            this.tp_MyImg.Controls.Add(this.panelEx3);
            this.tp_MyImg.Location = new System.Drawing.Point(4, 22);
            this.tp_MyImg.Name = "tp_MyImg";
            this.tp_MyImg.Size = new System.Drawing.Size(810, 572);
            this.tp_MyImg.TabIndex = 1;
            this.tp_MyImg.Text = "tabPage2";
            this.tp_MyImg.UseVisualStyleBackColor = true;
            // 
            // panelEx3
            // 
            this.panelEx3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.panelEx3.BorderNoneColor = System.Drawing.Color.White;
            this.panelEx3.BorderSideVisual = 7;
            this.panelEx3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEx3.BorderWidth = 1;
            this.panelEx3.Controls.Add(this.flp_MyImg);
            this.panelEx3.IsRedrawBorder = true;
            this.panelEx3.Location = new System.Drawing.Point(19, 15);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(773, 542);
            this.panelEx3.TabIndex = 16;
            // 
            // flp_MyImg
            // 
            this.flp_MyImg.AutoScroll = true;
            this.flp_MyImg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_MyImg.Location = new System.Drawing.Point(0, 0);
            this.flp_MyImg.Margin = new System.Windows.Forms.Padding(0);
            this.flp_MyImg.Name = "flp_MyImg";
            this.flp_MyImg.Size = new System.Drawing.Size(771, 540);
            this.flp_MyImg.TabIndex = 14;
            this.flp_MyImg.Scroll += new System.Windows.Forms.ScrollEventHandler(this.flp_Scroll);
            this.flp_MyImg.Resize += new System.EventHandler(this.flp_Resize);
            // 
            // tp_MyDoc
            // 
            this.tp_MyDoc.Controls.Add(this.panelEx4);
            this.tp_MyDoc.Location = new System.Drawing.Point(4, 22);
            this.tp_MyDoc.Name = "tp_MyDoc";
            this.tp_MyDoc.Size = new System.Drawing.Size(810, 572);
            this.tp_MyDoc.TabIndex = 2;
            this.tp_MyDoc.Text = "tabPage1";
            this.tp_MyDoc.UseVisualStyleBackColor = true;
            // 
            // panelEx4
            // 
            this.panelEx4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.panelEx4.BorderNoneColor = System.Drawing.Color.White;
            this.panelEx4.BorderSideVisual = 7;
            this.panelEx4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEx4.BorderWidth = 1;
            this.panelEx4.Controls.Add(this.flp_Mydoc);
            this.panelEx4.IsRedrawBorder = true;
            this.panelEx4.Location = new System.Drawing.Point(19, 15);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(773, 542);
            this.panelEx4.TabIndex = 17;
            // 
            // flp_Mydoc
            // 
            this.flp_Mydoc.AutoScroll = true;
            this.flp_Mydoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_Mydoc.Location = new System.Drawing.Point(0, 0);
            this.flp_Mydoc.Margin = new System.Windows.Forms.Padding(0);
            this.flp_Mydoc.Name = "flp_Mydoc";
            this.flp_Mydoc.Size = new System.Drawing.Size(771, 540);
            this.flp_Mydoc.TabIndex = 14;
            this.flp_Mydoc.Scroll += new System.Windows.Forms.ScrollEventHandler(this.flp_Scroll);
            this.flp_Mydoc.Resize += new System.EventHandler(this.flp_Resize);
            // 
            // tp_PPT
            // 
            this.tp_PPT.Controls.Add(this.panelEx5);
            this.tp_PPT.Location = new System.Drawing.Point(4, 22);
            this.tp_PPT.Name = "tp_PPT";
            this.tp_PPT.Padding = new System.Windows.Forms.Padding(3);
            this.tp_PPT.Size = new System.Drawing.Size(810, 572);
            this.tp_PPT.TabIndex = 4;
            this.tp_PPT.Text = "tabPage1";
            this.tp_PPT.UseVisualStyleBackColor = true;
            // 
            // panelEx5
            // 
            this.panelEx5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.panelEx5.BorderNoneColor = System.Drawing.Color.White;
            this.panelEx5.BorderSideVisual = 7;
            this.panelEx5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEx5.BorderWidth = 1;
            this.panelEx5.Controls.Add(this.flp_PPT);
            this.panelEx5.IsRedrawBorder = true;
            this.panelEx5.Location = new System.Drawing.Point(19, 15);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(773, 542);
            this.panelEx5.TabIndex = 17;
            // 
            // flp_PPT
            // 
            this.flp_PPT.AutoScroll = true;
            this.flp_PPT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_PPT.Location = new System.Drawing.Point(0, 0);
            this.flp_PPT.Margin = new System.Windows.Forms.Padding(0);
            this.flp_PPT.Name = "flp_PPT";
            this.flp_PPT.Size = new System.Drawing.Size(771, 540);
            this.flp_PPT.TabIndex = 14;
            this.flp_PPT.Scroll += new System.Windows.Forms.ScrollEventHandler(this.flp_Scroll);
            this.flp_PPT.Resize += new System.EventHandler(this.flp_Resize);
            // 
            // tp_CertainPPT
            // 
            this.tp_CertainPPT.Controls.Add(this.panelEx6);
            this.tp_CertainPPT.Location = new System.Drawing.Point(4, 22);
            this.tp_CertainPPT.Name = "tp_CertainPPT";
            this.tp_CertainPPT.Padding = new System.Windows.Forms.Padding(3);
            this.tp_CertainPPT.Size = new System.Drawing.Size(810, 572);
            this.tp_CertainPPT.TabIndex = 5;
            this.tp_CertainPPT.Text = "tabPage1";
            this.tp_CertainPPT.UseVisualStyleBackColor = true;
            // 
            // panelEx6
            // 
            this.panelEx6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.panelEx6.BorderNoneColor = System.Drawing.Color.White;
            this.panelEx6.BorderSideVisual = 7;
            this.panelEx6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEx6.BorderWidth = 1;
            this.panelEx6.Controls.Add(this.flp_CertainPPT);
            this.panelEx6.IsRedrawBorder = true;
            this.panelEx6.Location = new System.Drawing.Point(19, 15);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(773, 542);
            this.panelEx6.TabIndex = 17;
            // 
            // flp_CertainPPT
            // 
            this.flp_CertainPPT.AutoScroll = true;
            this.flp_CertainPPT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_CertainPPT.Location = new System.Drawing.Point(0, 0);
            this.flp_CertainPPT.Margin = new System.Windows.Forms.Padding(0);
            this.flp_CertainPPT.Name = "flp_CertainPPT";
            this.flp_CertainPPT.Size = new System.Drawing.Size(771, 540);
            this.flp_CertainPPT.TabIndex = 15;
            this.flp_CertainPPT.Scroll += new System.Windows.Forms.ScrollEventHandler(this.flp_Scroll);
            this.flp_CertainPPT.Resize += new System.EventHandler(this.flp_Resize);
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.p_topBar.Controls.Add(this.label2);
            this.p_topBar.Controls.Add(this.bt_close);
            this.p_topBar.Controls.Add(this.bt_fresh);
            this.p_topBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_topBar.Location = new System.Drawing.Point(0, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(800, 40);
            this.p_topBar.TabIndex = 55;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_Top_MouseDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(10, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 20);
            this.label2.TabIndex = 35;
            this.label2.Text = "发送资料";
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.bt_close.BackgroundImage = global::YxFudao_PC.Properties.Resources.close;
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Location = new System.Drawing.Point(770, 8);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(20, 20);
            this.bt_close.TabIndex = 11;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // bt_fresh
            // 
            this.bt_fresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_fresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.bt_fresh.BackgroundImage = global::YxFudao_PC.Properties.Resources.bt_fresh;
            this.bt_fresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_fresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_fresh.FlatAppearance.BorderSize = 0;
            this.bt_fresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DodgerBlue;
            this.bt_fresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_fresh.Location = new System.Drawing.Point(741, 8);
            this.bt_fresh.Name = "bt_fresh";
            this.bt_fresh.Size = new System.Drawing.Size(20, 20);
            this.bt_fresh.TabIndex = 10;
            this.bt_fresh.TabStop = false;
            this.bt_fresh.UseVisualStyleBackColor = false;
            this.bt_fresh.Click += new System.EventHandler(this.bt_fresh_Click);
            // 
            // ResourceMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(800, 640);
            this.Controls.Add(this.panel_Body);
            this.Controls.Add(this.p_topBar);
            this.Name = "ResourceMain";
            this.Load += new System.EventHandler(this.ResourceMain_Load);
            this.Shown += new System.EventHandler(this.ResourceMain_Shown);
            this.ParentChanged += new System.EventHandler(this.ResourceMain_ParentChanged);
            this.panel_Body.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.pe_search.ResumeLayout(false);
            this.pe_search.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ClearSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_search)).EndInit();
            this.flp_btn.ResumeLayout(false);
            this.Panel_Remark.ResumeLayout(false);
            this.Panel_Img.ResumeLayout(false);
            this.Panel_SomeOnePPT.ResumeLayout(false);
            this.Panel_PPT.ResumeLayout(false);
            this.Panel_Doc.ResumeLayout(false);
            this.tb_Resbody.ResumeLayout(false);
            this.tp_Mark.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.tp_MyImg.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.tp_MyDoc.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.tp_PPT.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.tp_CertainPPT.ResumeLayout(false);
            this.panelEx6.ResumeLayout(false);
            this.p_topBar.ResumeLayout(false);
            this.p_topBar.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel_Body;
        private YxFudao_PC.Component.PanelEx panel_Top;
        private System.Windows.Forms.TabControl tb_Resbody;
        private System.Windows.Forms.TabPage tp_Mark;
        private System.Windows.Forms.TabPage tp_MyImg;
        private System.Windows.Forms.TabPage tp_MyDoc;
        private System.Windows.Forms.FlowLayoutPanel flp_Mark;
        private System.Windows.Forms.FlowLayoutPanel flp_MyImg;
        private System.Windows.Forms.FlowLayoutPanel flp_Mydoc;
        private System.Windows.Forms.Button bt_fresh;
        private System.Windows.Forms.Button bt_close;
        private System.Windows.Forms.TabPage tp_PPT;
        private System.Windows.Forms.FlowLayoutPanel flp_PPT;
        private System.Windows.Forms.Panel p_topBar;
        private System.Windows.Forms.Label label2;
        private YxFudao_PC.Component.PanelEx flp_btn;
        private YxFudao_PC.Component.PanelEx Panel_PPT;
        private YxFudao_PC.Component.PanelEx Panel_Remark;
        private YxFudao_PC.Component.PanelEx Panel_Img;
        private YxFudao_PC.Component.PanelEx Panel_Doc;
        private YxFudao_PC.Component.PanelEx pe_search;
        public CCWin.SkinControl.SkinWaterTextBox tb_search;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pb_search;
        private YxFudao_PC.Component.PanelEx Panel_SomeOnePPT;
        private System.Windows.Forms.TabPage tp_CertainPPT;
        private System.Windows.Forms.FlowLayoutPanel flp_CertainPPT;
        private System.Windows.Forms.PictureBox pic_ClearSearch;
        private YxFudao_PC.Component.PanelEx panelEx1;
        private YxFudao_PC.Component.PanelEx panelEx3;
        private YxFudao_PC.Component.PanelEx panelEx4;
        private YxFudao_PC.Component.PanelEx panelEx5;
        private YxFudao_PC.Component.PanelEx panelEx6;
        private CCWin.SkinControl.SkinButton btn_upload;
        private System.Windows.Forms.Button btn_ppt;
        private System.Windows.Forms.Button bt_mark;
        private System.Windows.Forms.Button bt_myImg;
        private System.Windows.Forms.Button bt_myDoc;
        private System.Windows.Forms.Button btn_CertainPPT;
    }
}
