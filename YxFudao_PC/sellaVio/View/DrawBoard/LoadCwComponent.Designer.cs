namespace sellaVio.View.DrawBoard
{
    partial class LoadCwComponent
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_NextPage = new System.Windows.Forms.Panel();
            this.lbl_Next = new System.Windows.Forms.Label();
            this.lbl_pageindex = new System.Windows.Forms.Label();
            this.panel_tool = new System.Windows.Forms.Panel();
            this.Panel_percent = new sellaVio.View.CommonContrls.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_100 = new System.Windows.Forms.Button();
            this.btn_90 = new System.Windows.Forms.Button();
            this.btn_80 = new System.Windows.Forms.Button();
            this.btn_70 = new System.Windows.Forms.Button();
            this.btn_60 = new System.Windows.Forms.Button();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.btn_PreView = new System.Windows.Forms.Button();
            this.bt_Cut = new System.Windows.Forms.Button();
            this.panel_cw = new System.Windows.Forms.Panel();
            this.panel_cb = new sellaVio.View.CommonContrls.PanelEx();
            this.lbl_SeletedItemName = new System.Windows.Forms.Label();
            this.pic_arrow = new System.Windows.Forms.PictureBox();
            this.panel_HideAndShow = new System.Windows.Forms.Panel();
            this.btn_HideAndShow = new System.Windows.Forms.Button();
            this.panel_NextPage.SuspendLayout();
            this.panel_tool.SuspendLayout();
            this.Panel_percent.SuspendLayout();
            this.p_topBar.SuspendLayout();
            this.panel_cw.SuspendLayout();
            this.panel_cb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_arrow)).BeginInit();
            this.panel_HideAndShow.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_NextPage
            // 
            this.panel_NextPage.Controls.Add(this.lbl_Next);
            this.panel_NextPage.Controls.Add(this.lbl_pageindex);
            this.panel_NextPage.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel_NextPage.Location = new System.Drawing.Point(276, 0);
            this.panel_NextPage.Name = "panel_NextPage";
            this.panel_NextPage.Size = new System.Drawing.Size(94, 48);
            this.panel_NextPage.TabIndex = 2;
            this.panel_NextPage.Click += new System.EventHandler(this.NextPage_Click);
            // 
            // lbl_Next
            // 
            this.lbl_Next.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.lbl_Next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_Next.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Next.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Next.ForeColor = System.Drawing.Color.White;
            this.lbl_Next.Location = new System.Drawing.Point(0, 0);
            this.lbl_Next.Name = "lbl_Next";
            this.lbl_Next.Size = new System.Drawing.Size(94, 26);
            this.lbl_Next.TabIndex = 1;
            this.lbl_Next.Text = "下一张";
            this.lbl_Next.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lbl_Next.Click += new System.EventHandler(this.NextPage_Click);
            // 
            // lbl_pageindex
            // 
            this.lbl_pageindex.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.lbl_pageindex.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_pageindex.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbl_pageindex.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_pageindex.ForeColor = System.Drawing.Color.White;
            this.lbl_pageindex.Location = new System.Drawing.Point(0, 26);
            this.lbl_pageindex.Name = "lbl_pageindex";
            this.lbl_pageindex.Size = new System.Drawing.Size(94, 22);
            this.lbl_pageindex.TabIndex = 2;
            this.lbl_pageindex.Text = "0/0";
            this.lbl_pageindex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_pageindex.Click += new System.EventHandler(this.NextPage_Click);
            // 
            // panel_tool
            // 
            this.panel_tool.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.panel_tool.Controls.Add(this.Panel_percent);
            this.panel_tool.Controls.Add(this.p_topBar);
            this.panel_tool.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_tool.Location = new System.Drawing.Point(20, 48);
            this.panel_tool.Name = "panel_tool";
            this.panel_tool.Size = new System.Drawing.Size(370, 30);
            this.panel_tool.TabIndex = 2;
            this.panel_tool.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_tool_MouseDown);
            // 
            // Panel_percent
            // 
            this.Panel_percent.BackColor = System.Drawing.Color.White;
            this.Panel_percent.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(233)))), ((int)(((byte)(248)))));
            this.Panel_percent.BorderNoneColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(233)))), ((int)(((byte)(248)))));
            this.Panel_percent.BorderSideVisual = 5;
            this.Panel_percent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel_percent.BorderWidth = 1;
            this.Panel_percent.Controls.Add(this.label1);
            this.Panel_percent.Controls.Add(this.btn_100);
            this.Panel_percent.Controls.Add(this.btn_90);
            this.Panel_percent.Controls.Add(this.btn_80);
            this.Panel_percent.Controls.Add(this.btn_70);
            this.Panel_percent.Controls.Add(this.btn_60);
            this.Panel_percent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_percent.Location = new System.Drawing.Point(0, 0);
            this.Panel_percent.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.Panel_percent.Name = "Panel_percent";
            this.Panel_percent.Size = new System.Drawing.Size(276, 30);
            this.Panel_percent.TabIndex = 56;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label1.Location = new System.Drawing.Point(-1, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 21);
            this.label1.TabIndex = 47;
            this.label1.Text = "显示:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_100
            // 
            this.btn_100.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_100.BackColor = System.Drawing.Color.Transparent;
            this.btn_100.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_100.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_100.FlatAppearance.BorderSize = 0;
            this.btn_100.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_100.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btn_100.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btn_100.Location = new System.Drawing.Point(229, 3);
            this.btn_100.Name = "btn_100";
            this.btn_100.Size = new System.Drawing.Size(46, 21);
            this.btn_100.TabIndex = 46;
            this.btn_100.TabStop = false;
            this.btn_100.Text = "100%";
            this.btn_100.UseVisualStyleBackColor = false;
            this.btn_100.Click += new System.EventHandler(this.btn_Percent_Click);
            // 
            // btn_90
            // 
            this.btn_90.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_90.BackColor = System.Drawing.Color.Transparent;
            this.btn_90.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_90.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_90.FlatAppearance.BorderSize = 0;
            this.btn_90.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_90.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btn_90.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btn_90.Location = new System.Drawing.Point(189, 3);
            this.btn_90.Name = "btn_90";
            this.btn_90.Size = new System.Drawing.Size(40, 21);
            this.btn_90.TabIndex = 45;
            this.btn_90.TabStop = false;
            this.btn_90.Text = "90%";
            this.btn_90.UseVisualStyleBackColor = false;
            this.btn_90.Click += new System.EventHandler(this.btn_Percent_Click);
            // 
            // btn_80
            // 
            this.btn_80.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_80.BackColor = System.Drawing.Color.Transparent;
            this.btn_80.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_80.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_80.FlatAppearance.BorderSize = 0;
            this.btn_80.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_80.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btn_80.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.btn_80.Location = new System.Drawing.Point(144, 3);
            this.btn_80.Name = "btn_80";
            this.btn_80.Size = new System.Drawing.Size(40, 21);
            this.btn_80.TabIndex = 44;
            this.btn_80.TabStop = false;
            this.btn_80.Text = "80%";
            this.btn_80.UseVisualStyleBackColor = false;
            this.btn_80.Click += new System.EventHandler(this.btn_Percent_Click);
            // 
            // btn_70
            // 
            this.btn_70.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_70.BackColor = System.Drawing.Color.Transparent;
            this.btn_70.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_70.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_70.FlatAppearance.BorderSize = 0;
            this.btn_70.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_70.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btn_70.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btn_70.Location = new System.Drawing.Point(99, 3);
            this.btn_70.Name = "btn_70";
            this.btn_70.Size = new System.Drawing.Size(40, 21);
            this.btn_70.TabIndex = 43;
            this.btn_70.TabStop = false;
            this.btn_70.Text = "70%";
            this.btn_70.UseVisualStyleBackColor = false;
            this.btn_70.Click += new System.EventHandler(this.btn_Percent_Click);
            // 
            // btn_60
            // 
            this.btn_60.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_60.BackColor = System.Drawing.Color.Transparent;
            this.btn_60.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_60.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_60.FlatAppearance.BorderSize = 0;
            this.btn_60.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_60.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btn_60.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btn_60.Location = new System.Drawing.Point(53, 3);
            this.btn_60.Name = "btn_60";
            this.btn_60.Size = new System.Drawing.Size(40, 21);
            this.btn_60.TabIndex = 42;
            this.btn_60.TabStop = false;
            this.btn_60.Text = "60%";
            this.btn_60.UseVisualStyleBackColor = false;
            this.btn_60.Click += new System.EventHandler(this.btn_Percent_Click);
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(201)))), ((int)(((byte)(255)))));
            this.p_topBar.Controls.Add(this.btn_PreView);
            this.p_topBar.Controls.Add(this.bt_Cut);
            this.p_topBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.p_topBar.Location = new System.Drawing.Point(276, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(94, 30);
            this.p_topBar.TabIndex = 55;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_tool_MouseDown);
            // 
            // btn_PreView
            // 
            this.btn_PreView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_PreView.BackColor = System.Drawing.Color.Transparent;
            this.btn_PreView.BackgroundImage = sellaVio.Properties.Resources.shangke_icon_yulan;
            this.btn_PreView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_PreView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_PreView.FlatAppearance.BorderSize = 0;
            this.btn_PreView.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.btn_PreView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_PreView.Location = new System.Drawing.Point(15, 3);
            this.btn_PreView.Name = "btn_PreView";
            this.btn_PreView.Size = new System.Drawing.Size(30, 25);
            this.btn_PreView.TabIndex = 41;
            this.btn_PreView.TabStop = false;
            this.btn_PreView.UseVisualStyleBackColor = false;
            this.btn_PreView.Click += new System.EventHandler(this.tsb_ViewAllImg_Click);
            // 
            // bt_Cut
            // 
            this.bt_Cut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Cut.BackColor = System.Drawing.Color.Transparent;
            this.bt_Cut.BackgroundImage = sellaVio.Properties.Resources.shangke_icon_jietu;
            this.bt_Cut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_Cut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_Cut.FlatAppearance.BorderSize = 0;
            this.bt_Cut.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(162)))), ((int)(((byte)(231)))));
            this.bt_Cut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Cut.Location = new System.Drawing.Point(57, 3);
            this.bt_Cut.Name = "bt_Cut";
            this.bt_Cut.Size = new System.Drawing.Size(30, 25);
            this.bt_Cut.TabIndex = 40;
            this.bt_Cut.TabStop = false;
            this.bt_Cut.UseVisualStyleBackColor = false;
            this.bt_Cut.Click += new System.EventHandler(this.tsb_CutCurrentImg_Click);
            // 
            // panel_cw
            // 
            this.panel_cw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.panel_cw.Controls.Add(this.panel_cb);
            this.panel_cw.Controls.Add(this.panel_NextPage);
            this.panel_cw.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_cw.Location = new System.Drawing.Point(20, 0);
            this.panel_cw.Name = "panel_cw";
            this.panel_cw.Size = new System.Drawing.Size(370, 48);
            this.panel_cw.TabIndex = 1;
            // 
            // panel_cb
            // 
            this.panel_cb.BorderColor = System.Drawing.Color.Black;
            this.panel_cb.BorderNoneColor = System.Drawing.Color.Black;
            this.panel_cb.BorderSideVisual = 15;
            this.panel_cb.BorderWidth = 1;
            this.panel_cb.Controls.Add(this.lbl_SeletedItemName);
            this.panel_cb.Controls.Add(this.pic_arrow);
            this.panel_cb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_cb.Location = new System.Drawing.Point(0, 0);
            this.panel_cb.Name = "panel_cb";
            this.panel_cb.Size = new System.Drawing.Size(276, 48);
            this.panel_cb.TabIndex = 3;
            // 
            // lbl_SeletedItemName
            // 
            this.lbl_SeletedItemName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_SeletedItemName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_SeletedItemName.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_SeletedItemName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(115)))), ((int)(((byte)(121)))));
            this.lbl_SeletedItemName.Location = new System.Drawing.Point(0, 0);
            this.lbl_SeletedItemName.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbl_SeletedItemName.Name = "lbl_SeletedItemName";
            this.lbl_SeletedItemName.Size = new System.Drawing.Size(253, 48);
            this.lbl_SeletedItemName.TabIndex = 2;
            this.lbl_SeletedItemName.Text = "这里是上课课件哦";
            this.lbl_SeletedItemName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_SeletedItemName.Click += new System.EventHandler(this.pic_arrow_Click);
            // 
            // pic_arrow
            // 
            this.pic_arrow.Dock = System.Windows.Forms.DockStyle.Right;
            this.pic_arrow.Image = sellaVio.Properties.Resources.向下;
            this.pic_arrow.Location = new System.Drawing.Point(256, 0);
            this.pic_arrow.Name = "pic_arrow";
            this.pic_arrow.Size = new System.Drawing.Size(20, 48);
            this.pic_arrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pic_arrow.TabIndex = 1;
            this.pic_arrow.TabStop = false;
            this.pic_arrow.Click += new System.EventHandler(this.pic_arrow_Click);
            // 
            // panel_HideAndShow
            // 
            this.panel_HideAndShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(249)))), ((int)(((byte)(254)))));
            this.panel_HideAndShow.Controls.Add(this.btn_HideAndShow);
            this.panel_HideAndShow.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_HideAndShow.Location = new System.Drawing.Point(0, 0);
            this.panel_HideAndShow.Name = "panel_HideAndShow";
            this.panel_HideAndShow.Size = new System.Drawing.Size(20, 78);
            this.panel_HideAndShow.TabIndex = 5;
            // 
            // btn_HideAndShow
            // 
            this.btn_HideAndShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(235)))), ((int)(((byte)(249)))));
            this.btn_HideAndShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_HideAndShow.FlatAppearance.BorderSize = 0;
            this.btn_HideAndShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_HideAndShow.Font = new System.Drawing.Font("宋体", 10F);
            this.btn_HideAndShow.Image = sellaVio.Properties.Resources.收起;
            this.btn_HideAndShow.Location = new System.Drawing.Point(0, 0);
            this.btn_HideAndShow.Name = "btn_HideAndShow";
            this.btn_HideAndShow.Size = new System.Drawing.Size(20, 78);
            this.btn_HideAndShow.TabIndex = 5;
            this.btn_HideAndShow.UseVisualStyleBackColor = false;
            this.btn_HideAndShow.Click += new System.EventHandler(this.btn_HideAndShow_Click);
            // 
            // LoadCwComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel_tool);
            this.Controls.Add(this.panel_cw);
            this.Controls.Add(this.panel_HideAndShow);
            this.Name = "LoadCwComponent";
            this.Size = new System.Drawing.Size(390, 78);
            this.Load += new System.EventHandler(this.LoadCwComponent_Load);
            this.panel_NextPage.ResumeLayout(false);
            this.panel_tool.ResumeLayout(false);
            this.Panel_percent.ResumeLayout(false);
            this.p_topBar.ResumeLayout(false);
            this.panel_cw.ResumeLayout(false);
            this.panel_cb.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_arrow)).EndInit();
            this.panel_HideAndShow.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_NextPage;
        private System.Windows.Forms.Label lbl_Next;
        private System.Windows.Forms.Label lbl_pageindex;
        private System.Windows.Forms.Panel panel_HideAndShow;
        private System.Windows.Forms.Button btn_HideAndShow;
        private System.Windows.Forms.Panel panel_cw;
        private System.Windows.Forms.Panel panel_tool;
        private System.Windows.Forms.Panel p_topBar;
        private System.Windows.Forms.Button btn_PreView;
        private System.Windows.Forms.Button bt_Cut;
        private CommonContrls.PanelEx Panel_percent;
        private System.Windows.Forms.Button btn_60;
        private System.Windows.Forms.Button btn_100;
        private System.Windows.Forms.Button btn_90;
        private System.Windows.Forms.Button btn_80;
        private System.Windows.Forms.Button btn_70;
        private CommonContrls.PanelEx panel_cb;
        private System.Windows.Forms.PictureBox pic_arrow;
        private System.Windows.Forms.Label lbl_SeletedItemName;
        private System.Windows.Forms.Label label1;
    }
}
