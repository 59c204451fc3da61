namespace YxFudao_PC.View
{
    partial class PDFViewer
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
            this.panel_body = new System.Windows.Forms.Panel();
            this.pB_page = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.flp_BtnTool = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Cut = new CCWin.SkinControl.SkinButton();
            this.btn_Send = new CCWin.SkinControl.SkinButton();
            this.cbt_cancel = new CCWin.SkinControl.SkinButton();
            this.flp_ZoomTool = new System.Windows.Forms.FlowLayoutPanel();
            this.pic_ZoomOut = new System.Windows.Forms.PictureBox();
            this.pic_ZoomIn = new System.Windows.Forms.PictureBox();
            this.panel_Left = new YxFudao_PC.Component.PanelEx();
            this.flp_ImgMataList = new System.Windows.Forms.FlowLayoutPanel();
            this.p_topBarForPreview = new System.Windows.Forms.Panel();
            this.btn_collection = new CCWin.SkinControl.SkinButton();
            this.skinLine2 = new CCWin.SkinControl.SkinLine();
            this.lbl_previewtitle = new System.Windows.Forms.Label();
            this.lable_back = new System.Windows.Forms.Label();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.bt_close = new System.Windows.Forms.Button();
            this.btn_refresh = new System.Windows.Forms.Button();
            this.panel_body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pB_page)).BeginInit();
            this.panel1.SuspendLayout();
            this.flp_BtnTool.SuspendLayout();
            this.flp_ZoomTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ZoomOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ZoomIn)).BeginInit();
            this.panel_Left.SuspendLayout();
            this.p_topBarForPreview.SuspendLayout();
            this.p_topBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_body
            // 
            this.panel_body.Controls.Add(this.pB_page);
            this.panel_body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_body.Location = new System.Drawing.Point(177, 80);
            this.panel_body.Name = "panel_body";
            this.panel_body.Size = new System.Drawing.Size(644, 275);
            this.panel_body.TabIndex = 59;
            // 
            // pB_page
            // 
            this.pB_page.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pB_page.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pB_page.Location = new System.Drawing.Point(0, 0);
            this.pB_page.Name = "pB_page";
            this.pB_page.Size = new System.Drawing.Size(644, 275);
            this.pB_page.TabIndex = 12;
            this.pB_page.TabStop = false;
            this.pB_page.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pB_page_MouseDown);
            this.pB_page.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pB_page_MouseMove);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.skinLine1);
            this.panel1.Controls.Add(this.flp_BtnTool);
            this.panel1.Controls.Add(this.flp_ZoomTool);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(177, 355);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(644, 59);
            this.panel1.TabIndex = 0;
            // 
            // skinLine1
            // 
            this.skinLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(-5, 0);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(649, 10);
            this.skinLine1.TabIndex = 2;
            this.skinLine1.Text = "skinLine1";
            // 
            // flp_BtnTool
            // 
            this.flp_BtnTool.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flp_BtnTool.Controls.Add(this.btn_Cut);
            this.flp_BtnTool.Controls.Add(this.btn_Send);
            this.flp_BtnTool.Controls.Add(this.cbt_cancel);
            this.flp_BtnTool.Location = new System.Drawing.Point(388, 10);
            this.flp_BtnTool.Name = "flp_BtnTool";
            this.flp_BtnTool.Size = new System.Drawing.Size(246, 40);
            this.flp_BtnTool.TabIndex = 1;
            // 
            // btn_Cut
            // 
            this.btn_Cut.BackColor = System.Drawing.Color.White;
            this.btn_Cut.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Cut.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Cut.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_Cut.DownBack = null;
            this.btn_Cut.DownBaseColor = System.Drawing.Color.Silver;
            this.btn_Cut.FadeGlow = false;
            this.btn_Cut.ForeColor = System.Drawing.Color.White;
            this.btn_Cut.GlowColor = System.Drawing.Color.Transparent;
            this.btn_Cut.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Cut.IsDrawGlass = false;
            this.btn_Cut.Location = new System.Drawing.Point(3, 5);
            this.btn_Cut.Margin = new System.Windows.Forms.Padding(3, 5, 15, 3);
            this.btn_Cut.MouseBack = null;
            this.btn_Cut.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Cut.Name = "btn_Cut";
            this.btn_Cut.NormlBack = null;
            this.btn_Cut.Radius = 4;
            this.btn_Cut.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_Cut.Size = new System.Drawing.Size(64, 28);
            this.btn_Cut.TabIndex = 5;
            this.btn_Cut.Text = "截图";
            this.btn_Cut.UseVisualStyleBackColor = false;
            this.btn_Cut.Click += new System.EventHandler(this.btn_Cut_Click);
            // 
            // btn_Send
            // 
            this.btn_Send.BackColor = System.Drawing.Color.White;
            this.btn_Send.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Send.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Send.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_Send.DownBack = null;
            this.btn_Send.DownBaseColor = System.Drawing.Color.Silver;
            this.btn_Send.FadeGlow = false;
            this.btn_Send.ForeColor = System.Drawing.Color.White;
            this.btn_Send.GlowColor = System.Drawing.Color.Transparent;
            this.btn_Send.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Send.IsDrawGlass = false;
            this.btn_Send.Location = new System.Drawing.Point(85, 5);
            this.btn_Send.Margin = new System.Windows.Forms.Padding(3, 5, 15, 3);
            this.btn_Send.MouseBack = null;
            this.btn_Send.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_Send.Name = "btn_Send";
            this.btn_Send.NormlBack = null;
            this.btn_Send.Radius = 4;
            this.btn_Send.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_Send.Size = new System.Drawing.Size(64, 28);
            this.btn_Send.TabIndex = 6;
            this.btn_Send.Text = "发送";
            this.btn_Send.UseVisualStyleBackColor = false;
            this.btn_Send.Click += new System.EventHandler(this.btn_Send_Click);
            // 
            // cbt_cancel
            // 
            this.cbt_cancel.BackColor = System.Drawing.Color.White;
            this.cbt_cancel.BaseColor = System.Drawing.Color.White;
            this.cbt_cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.cbt_cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbt_cancel.DownBack = null;
            this.cbt_cancel.DownBaseColor = System.Drawing.Color.Silver;
            this.cbt_cancel.FadeGlow = false;
            this.cbt_cancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.cbt_cancel.GlowColor = System.Drawing.Color.Transparent;
            this.cbt_cancel.InnerBorderColor = System.Drawing.Color.White;
            this.cbt_cancel.IsDrawGlass = false;
            this.cbt_cancel.Location = new System.Drawing.Point(167, 5);
            this.cbt_cancel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.cbt_cancel.MouseBack = null;
            this.cbt_cancel.MouseBaseColor = System.Drawing.Color.White;
            this.cbt_cancel.Name = "cbt_cancel";
            this.cbt_cancel.NormlBack = null;
            this.cbt_cancel.Radius = 4;
            this.cbt_cancel.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.cbt_cancel.Size = new System.Drawing.Size(64, 28);
            this.cbt_cancel.TabIndex = 4;
            this.cbt_cancel.Text = "取消";
            this.cbt_cancel.UseVisualStyleBackColor = false;
            this.cbt_cancel.Click += new System.EventHandler(this.cbt_cancel_Click);
            // 
            // flp_ZoomTool
            // 
            this.flp_ZoomTool.Controls.Add(this.pic_ZoomOut);
            this.flp_ZoomTool.Controls.Add(this.pic_ZoomIn);
            this.flp_ZoomTool.Location = new System.Drawing.Point(28, 10);
            this.flp_ZoomTool.Name = "flp_ZoomTool";
            this.flp_ZoomTool.Size = new System.Drawing.Size(88, 40);
            this.flp_ZoomTool.TabIndex = 0;
            // 
            // pic_ZoomOut
            // 
            this.pic_ZoomOut.Image = global::YxFudao_PC.Properties.Resources.放大;
            this.pic_ZoomOut.Location = new System.Drawing.Point(0, 5);
            this.pic_ZoomOut.Margin = new System.Windows.Forms.Padding(0, 5, 20, 0);
            this.pic_ZoomOut.Name = "pic_ZoomOut";
            this.pic_ZoomOut.Size = new System.Drawing.Size(26, 26);
            this.pic_ZoomOut.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_ZoomOut.TabIndex = 0;
            this.pic_ZoomOut.TabStop = false;
            this.pic_ZoomOut.Click += new System.EventHandler(this.pic_ZoomOut_Click);
            // 
            // pic_ZoomIn
            // 
            this.pic_ZoomIn.Image = global::YxFudao_PC.Properties.Resources.缩小;
            this.pic_ZoomIn.Location = new System.Drawing.Point(46, 5);
            this.pic_ZoomIn.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.pic_ZoomIn.Name = "pic_ZoomIn";
            this.pic_ZoomIn.Size = new System.Drawing.Size(26, 26);
            this.pic_ZoomIn.TabIndex = 1;
            this.pic_ZoomIn.TabStop = false;
            this.pic_ZoomIn.Click += new System.EventHandler(this.pic_ZoomIn_Click);
            // 
            // panel_Left
            // 
            this.panel_Left.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.panel_Left.BorderNoneColor = System.Drawing.Color.White;
            this.panel_Left.BorderSideVisual = 2;
            this.panel_Left.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Left.BorderWidth = 1;
            this.panel_Left.Controls.Add(this.flp_ImgMataList);
            this.panel_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_Left.Location = new System.Drawing.Point(0, 80);
            this.panel_Left.Name = "panel_Left";
            this.panel_Left.Size = new System.Drawing.Size(177, 334);
            this.panel_Left.TabIndex = 58;
            // 
            // flp_ImgMataList
            // 
            this.flp_ImgMataList.AutoScroll = true;
            this.flp_ImgMataList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_ImgMataList.Location = new System.Drawing.Point(0, 0);
            this.flp_ImgMataList.Name = "flp_ImgMataList";
            this.flp_ImgMataList.Size = new System.Drawing.Size(175, 332);
            this.flp_ImgMataList.TabIndex = 1;
            this.flp_ImgMataList.Scroll += new System.Windows.Forms.ScrollEventHandler(this.flp_ImgMataList_Scroll);
            // 
            // p_topBarForPreview
            // 
            this.p_topBarForPreview.BackColor = System.Drawing.Color.White;
            this.p_topBarForPreview.Controls.Add(this.btn_collection);
            this.p_topBarForPreview.Controls.Add(this.skinLine2);
            this.p_topBarForPreview.Controls.Add(this.lbl_previewtitle);
            this.p_topBarForPreview.Controls.Add(this.lable_back);
            this.p_topBarForPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_topBarForPreview.Location = new System.Drawing.Point(0, 40);
            this.p_topBarForPreview.Name = "p_topBarForPreview";
            this.p_topBarForPreview.Size = new System.Drawing.Size(821, 40);
            this.p_topBarForPreview.TabIndex = 58;
            this.p_topBarForPreview.Visible = false;
            // 
            // btn_collection
            // 
            this.btn_collection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_collection.BackColor = System.Drawing.Color.White;
            this.btn_collection.BaseColor = System.Drawing.Color.White;
            this.btn_collection.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.btn_collection.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_collection.DownBack = null;
            this.btn_collection.DownBaseColor = System.Drawing.Color.Silver;
            this.btn_collection.FadeGlow = false;
            this.btn_collection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.btn_collection.GlowColor = System.Drawing.Color.Transparent;
            this.btn_collection.InnerBorderColor = System.Drawing.Color.White;
            this.btn_collection.IsDrawGlass = false;
            this.btn_collection.Location = new System.Drawing.Point(745, 6);
            this.btn_collection.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_collection.MouseBack = null;
            this.btn_collection.MouseBaseColor = System.Drawing.Color.White;
            this.btn_collection.Name = "btn_collection";
            this.btn_collection.NormlBack = null;
            this.btn_collection.Radius = 4;
            this.btn_collection.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_collection.Size = new System.Drawing.Size(64, 28);
            this.btn_collection.TabIndex = 39;
            this.btn_collection.Text = "收藏";
            this.btn_collection.UseVisualStyleBackColor = false;
            this.btn_collection.Click += new System.EventHandler(this.btn_collection_Click_1);
            // 
            // skinLine2
            // 
            this.skinLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skinLine2.BackColor = System.Drawing.Color.Transparent;
            this.skinLine2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.skinLine2.LineHeight = 1;
            this.skinLine2.Location = new System.Drawing.Point(1, 37);
            this.skinLine2.Name = "skinLine2";
            this.skinLine2.Size = new System.Drawing.Size(816, 2);
            this.skinLine2.TabIndex = 38;
            this.skinLine2.Text = "skinLine2";
            // 
            // lbl_previewtitle
            // 
            this.lbl_previewtitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_previewtitle.AutoEllipsis = true;
            this.lbl_previewtitle.BackColor = System.Drawing.Color.White;
            this.lbl_previewtitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_previewtitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_previewtitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_previewtitle.Location = new System.Drawing.Point(205, 9);
            this.lbl_previewtitle.Name = "lbl_previewtitle";
            this.lbl_previewtitle.Size = new System.Drawing.Size(427, 24);
            this.lbl_previewtitle.TabIndex = 36;
            this.lbl_previewtitle.Text = "文件标题";
            this.lbl_previewtitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lable_back
            // 
            this.lable_back.AutoSize = true;
            this.lable_back.BackColor = System.Drawing.Color.White;
            this.lable_back.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lable_back.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lable_back.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(74)))), ((int)(((byte)(74)))));
            this.lable_back.Location = new System.Drawing.Point(6, 13);
            this.lable_back.Name = "lable_back";
            this.lable_back.Size = new System.Drawing.Size(48, 17);
            this.lable_back.TabIndex = 35;
            this.lable_back.Text = "〈 返回";
            this.lable_back.Click += new System.EventHandler(this.lable_back_Click);
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.p_topBar.Controls.Add(this.lbl_Title);
            this.p_topBar.Controls.Add(this.bt_close);
            this.p_topBar.Controls.Add(this.btn_refresh);
            this.p_topBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_topBar.Location = new System.Drawing.Point(0, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(821, 40);
            this.p_topBar.TabIndex = 57;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.lbl_Title.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_Title.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_Title.Location = new System.Drawing.Point(12, 9);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(65, 20);
            this.lbl_Title.TabIndex = 35;
            this.lbl_Title.Text = "文件标题";
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.bt_close.BackgroundImage = global::YxFudao_PC.Properties.Resources.close;
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Location = new System.Drawing.Point(791, 8);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(20, 20);
            this.bt_close.TabIndex = 11;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.cbt_cancel_Click);
            // 
            // btn_refresh
            // 
            this.btn_refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_refresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(173)))), ((int)(((byte)(246)))));
            this.btn_refresh.BackgroundImage = global::YxFudao_PC.Properties.Resources.bt_fresh;
            this.btn_refresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_refresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_refresh.FlatAppearance.BorderSize = 0;
            this.btn_refresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DodgerBlue;
            this.btn_refresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_refresh.Location = new System.Drawing.Point(762, 8);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.Size = new System.Drawing.Size(20, 20);
            this.btn_refresh.TabIndex = 10;
            this.btn_refresh.TabStop = false;
            this.btn_refresh.UseVisualStyleBackColor = false;
            this.btn_refresh.Click += new System.EventHandler(this.btn_refresh_Click);
            // 
            // PDFViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(821, 414);
            this.Controls.Add(this.panel_body);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel_Left);
            this.Controls.Add(this.p_topBarForPreview);
            this.Controls.Add(this.p_topBar);
            this.Name = "PDFViewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PDFViewer_FormClosing);
            this.Load += new System.EventHandler(this.PDFViewer_Load);
            this.ParentChanged += new System.EventHandler(this.PDFViewer_ParentChanged);
            this.panel_body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pB_page)).EndInit();
            this.panel1.ResumeLayout(false);
            this.flp_BtnTool.ResumeLayout(false);
            this.flp_ZoomTool.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_ZoomOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ZoomIn)).EndInit();
            this.panel_Left.ResumeLayout(false);
            this.p_topBarForPreview.ResumeLayout(false);
            this.p_topBarForPreview.PerformLayout();
            this.p_topBar.ResumeLayout(false);
            this.p_topBar.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel p_topBar;
        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.Button bt_close;
        private System.Windows.Forms.Button btn_refresh;
        private YxFudao_PC.Component.PanelEx panel_Left;
        private System.Windows.Forms.FlowLayoutPanel flp_ImgMataList;
        private System.Windows.Forms.Panel panel_body;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flp_ZoomTool;
        private System.Windows.Forms.FlowLayoutPanel flp_BtnTool;
        private CCWin.SkinControl.SkinButton cbt_cancel;
        private CCWin.SkinControl.SkinButton btn_Cut;
        private CCWin.SkinControl.SkinButton btn_Send;
        private CCWin.SkinControl.SkinLine skinLine1;
        private System.Windows.Forms.PictureBox pic_ZoomOut;
        private System.Windows.Forms.PictureBox pic_ZoomIn;
        private System.Windows.Forms.PictureBox pB_page;
        private System.Windows.Forms.Panel p_topBarForPreview;
        private System.Windows.Forms.Label lable_back;
        private System.Windows.Forms.Label lbl_previewtitle;
        private CCWin.SkinControl.SkinLine skinLine2;
        private CCWin.SkinControl.SkinButton btn_collection;
    }
}
