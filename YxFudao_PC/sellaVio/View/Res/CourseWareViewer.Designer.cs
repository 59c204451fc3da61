namespace sellaVio.View.Res
{
    partial class CourseWareViewer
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_Body = new System.Windows.Forms.Panel();
            this.Panel_View = new System.Windows.Forms.Panel();
            this.flp_ImgMataList = new System.Windows.Forms.FlowLayoutPanel();
            this.p_topBarForPreview = new System.Windows.Forms.Panel();
            this.skinLine2 = new CCWin.SkinControl.SkinLine();
            this.lbl_previewtitle = new System.Windows.Forms.Label();
            this.lbl_back = new System.Windows.Forms.Label();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.bt_close = new System.Windows.Forms.Button();
            this.btn_Cut = new System.Windows.Forms.Button();
            this.InfoHintCtrl = new YxFudao_PC.View.NoInfoHint();
            this.Panel_Btn = new YxFudao_PC.Component.PanelEx();
            this.checkBtn_ExameOrExercise = new sellaVio.View.CommonContrls.CheckButton();
            this.panel_btnCategory = new System.Windows.Forms.Panel();
            this.pic_arrow = new System.Windows.Forms.PictureBox();
            this.btn_Category = new CCWin.SkinControl.SkinButton();
            this.btn_Definition = new CCWin.SkinControl.SkinButton();
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.panel_Body.SuspendLayout();
            this.p_topBarForPreview.SuspendLayout();
            this.p_topBar.SuspendLayout();
            this.Panel_Btn.SuspendLayout();
            this.panel_btnCategory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_arrow)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Body
            // 
            this.panel_Body.BackColor = System.Drawing.Color.White;
            this.panel_Body.Controls.Add(this.Panel_View);
            this.panel_Body.Controls.Add(this.flp_ImgMataList);
            this.panel_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Body.Location = new System.Drawing.Point(0, 142);
            this.panel_Body.Name = "panel_Body";
            this.panel_Body.Size = new System.Drawing.Size(800, 498);
            this.panel_Body.TabIndex = 58;
            // 
            // Panel_View
            // 
            this.Panel_View.AutoScroll = true;
            this.Panel_View.AutoScrollMinSize = new System.Drawing.Size(3, 0);
            this.Panel_View.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel_View.Location = new System.Drawing.Point(150, 0);
            this.Panel_View.Name = "Panel_View";
            this.Panel_View.Size = new System.Drawing.Size(650, 498);
            this.Panel_View.TabIndex = 1;
            // 
            // flp_ImgMataList
            // 
            this.flp_ImgMataList.AutoScroll = true;
            this.flp_ImgMataList.AutoScrollMinSize = new System.Drawing.Size(3, 0);
            this.flp_ImgMataList.Dock = System.Windows.Forms.DockStyle.Left;
            this.flp_ImgMataList.Location = new System.Drawing.Point(0, 0);
            this.flp_ImgMataList.Name = "flp_ImgMataList";
            this.flp_ImgMataList.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.flp_ImgMataList.Size = new System.Drawing.Size(150, 498);
            this.flp_ImgMataList.TabIndex = 0;
            // 
            // p_topBarForPreview
            // 
            this.p_topBarForPreview.BackColor = System.Drawing.Color.White;
            this.p_topBarForPreview.Controls.Add(this.skinLine2);
            this.p_topBarForPreview.Controls.Add(this.lbl_previewtitle);
            this.p_topBarForPreview.Controls.Add(this.lbl_back);
            this.p_topBarForPreview.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_topBarForPreview.Location = new System.Drawing.Point(0, 40);
            this.p_topBarForPreview.Name = "p_topBarForPreview";
            this.p_topBarForPreview.Size = new System.Drawing.Size(800, 40);
            this.p_topBarForPreview.TabIndex = 59;
            this.p_topBarForPreview.Visible = false;
            // 
            // skinLine2
            // 
            this.skinLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.skinLine2.BackColor = System.Drawing.Color.Transparent;
            this.skinLine2.LineColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.skinLine2.LineHeight = 1;
            this.skinLine2.Location = new System.Drawing.Point(-16, 36);
            this.skinLine2.Name = "skinLine2";
            this.skinLine2.Size = new System.Drawing.Size(816, 2);
            this.skinLine2.TabIndex = 37;
            this.skinLine2.Text = "skinLine2";
            // 
            // lbl_previewtitle
            // 
            this.lbl_previewtitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_previewtitle.AutoEllipsis = true;
            this.lbl_previewtitle.BackColor = System.Drawing.Color.White;
            this.lbl_previewtitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_previewtitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_previewtitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_previewtitle.Location = new System.Drawing.Point(150, 10);
            this.lbl_previewtitle.Name = "lbl_previewtitle";
            this.lbl_previewtitle.Size = new System.Drawing.Size(521, 21);
            this.lbl_previewtitle.TabIndex = 36;
            this.lbl_previewtitle.Text = "文件标题";
            this.lbl_previewtitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbl_back
            // 
            this.lbl_back.AutoSize = true;
            this.lbl_back.BackColor = System.Drawing.Color.White;
            this.lbl_back.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_back.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_back.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbl_back.Location = new System.Drawing.Point(6, 13);
            this.lbl_back.Name = "lbl_back";
            this.lbl_back.Size = new System.Drawing.Size(48, 17);
            this.lbl_back.TabIndex = 35;
            this.lbl_back.Text = "〈 返回";
            this.lbl_back.Click += new System.EventHandler(this.lbl_back_Click);
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.p_topBar.Controls.Add(this.lbl_Title);
            this.p_topBar.Controls.Add(this.bt_close);
            this.p_topBar.Controls.Add(this.btn_Cut);
            this.p_topBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_topBar.Location = new System.Drawing.Point(0, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(800, 40);
            this.p_topBar.TabIndex = 56;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoSize = true;
            this.lbl_Title.BackColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.lbl_Title.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_Title.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_Title.Location = new System.Drawing.Point(10, 8);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(65, 20);
            this.lbl_Title.TabIndex = 35;
            this.lbl_Title.Text = "文件标题";
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_close.BackColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.bt_close.BackgroundImage = YxFudao_PC.Properties.Resources.close;
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(26, 162, 231);
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Location = new System.Drawing.Point(770, 8);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(20, 20);
            this.bt_close.TabIndex = 11;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // btn_Cut
            // 
            this.btn_Cut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Cut.BackColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.btn_Cut.BackgroundImage = YxFudao_PC.Properties.Resources.screenshot;
            this.btn_Cut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Cut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Cut.FlatAppearance.BorderSize = 0;
            this.btn_Cut.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DodgerBlue;
            this.btn_Cut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cut.Location = new System.Drawing.Point(741, 8);
            this.btn_Cut.Name = "btn_Cut";
            this.btn_Cut.Size = new System.Drawing.Size(20, 20);
            this.btn_Cut.TabIndex = 10;
            this.btn_Cut.TabStop = false;
            this.btn_Cut.UseVisualStyleBackColor = false;
            this.btn_Cut.Click += new System.EventHandler(this.btn_Cut_Click);
            // 
            // InfoHintCtrl
            // 
            this.InfoHintCtrl.BackColor = System.Drawing.Color.White;
            this.InfoHintCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InfoHintCtrl.Location = new System.Drawing.Point(0, 142);
            this.InfoHintCtrl.Margin = new System.Windows.Forms.Padding(4);
            this.InfoHintCtrl.Name = "InfoHintCtrl";
            this.InfoHintCtrl.Size = new System.Drawing.Size(800, 498);
            this.InfoHintCtrl.TabIndex = 0;
            // 
            // Panel_Btn
            // 
            this.Panel_Btn.BackColor = System.Drawing.Color.White;
            this.Panel_Btn.BorderColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.Panel_Btn.BorderNoneColor = System.Drawing.Color.White;
            this.Panel_Btn.BorderSideVisual = 1;
            this.Panel_Btn.BorderWidth = 1;
            this.Panel_Btn.Controls.Add(this.checkBtn_ExameOrExercise);
            this.Panel_Btn.Controls.Add(this.panel_btnCategory);
            this.Panel_Btn.Controls.Add(this.btn_Definition);
            this.Panel_Btn.Controls.Add(this.skinLine1);
            this.Panel_Btn.Dock = System.Windows.Forms.DockStyle.Top;
            this.Panel_Btn.IsRedrawBorder = true;
            this.Panel_Btn.Location = new System.Drawing.Point(0, 80);
            this.Panel_Btn.Name = "Panel_Btn";
            this.Panel_Btn.Size = new System.Drawing.Size(800, 62);
            this.Panel_Btn.TabIndex = 57;
            // 
            // checkBtn_ExameOrExercise
            // 
            this.checkBtn_ExameOrExercise.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBtn_ExameOrExercise.BackColor = System.Drawing.Color.Transparent;
            this.checkBtn_ExameOrExercise.Checked = true;
            this.checkBtn_ExameOrExercise.CheckStyleX = YxFudao_PC.Component.CheckStyle.style0;
            this.checkBtn_ExameOrExercise.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBtn_ExameOrExercise.Location = new System.Drawing.Point(610, 14);
            this.checkBtn_ExameOrExercise.Margin = new System.Windows.Forms.Padding(3, 3, 1, 3);
            this.checkBtn_ExameOrExercise.Name = "checkBtn_ExameOrExercise";
            this.checkBtn_ExameOrExercise.Size = new System.Drawing.Size(172, 34);
            this.checkBtn_ExameOrExercise.TabIndex = 1013;
            this.checkBtn_ExameOrExercise.Load += new System.EventHandler(this.checkBtn_ExameOrExercise_Load);
            // 
            // panel_btnCategory
            // 
            this.panel_btnCategory.Controls.Add(this.pic_arrow);
            this.panel_btnCategory.Controls.Add(this.btn_Category);
            this.panel_btnCategory.Location = new System.Drawing.Point(134, 13);
            this.panel_btnCategory.Margin = new System.Windows.Forms.Padding(0);
            this.panel_btnCategory.Name = "panel_btnCategory";
            this.panel_btnCategory.Size = new System.Drawing.Size(145, 30);
            this.panel_btnCategory.TabIndex = 1012;
            // 
            // pic_arrow
            // 
            this.pic_arrow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.pic_arrow.BackColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.pic_arrow.Image = YxFudao_PC.Properties.Resources.down_copy;
            this.pic_arrow.Location = new System.Drawing.Point(124, 13);
            this.pic_arrow.Name = "pic_arrow";
            this.pic_arrow.Size = new System.Drawing.Size(8, 7);
            this.pic_arrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_arrow.TabIndex = 1011;
            this.pic_arrow.TabStop = false;
            // 
            // btn_Category
            // 
            this.btn_Category.BackColor = System.Drawing.Color.Transparent;
            this.btn_Category.BaseColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_Category.BorderColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.btn_Category.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_Category.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Category.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Category.DownBack = null;
            this.btn_Category.DownBaseColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_Category.FadeGlow = false;
            this.btn_Category.FlatAppearance.BorderSize = 0;
            this.btn_Category.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_Category.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_Category.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Category.ForeColor = System.Drawing.Color.White;
            this.btn_Category.GlowColor = System.Drawing.Color.DodgerBlue;
            this.btn_Category.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_Category.IsDrawGlass = false;
            this.btn_Category.Location = new System.Drawing.Point(0, 0);
            this.btn_Category.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Category.MouseBack = null;
            this.btn_Category.MouseBaseColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_Category.Name = "btn_Category";
            this.btn_Category.NormlBack = null;
            this.btn_Category.Radius = 30;
            this.btn_Category.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_Category.Size = new System.Drawing.Size(145, 30);
            this.btn_Category.TabIndex = 1010;
            this.btn_Category.TabStop = false;
            this.btn_Category.Text = "考法";
            this.btn_Category.UseVisualStyleBackColor = false;
            this.btn_Category.TextChanged += new System.EventHandler(this.btn_Category_TextChanged);
            this.btn_Category.Click += new System.EventHandler(this.btn_Category_Click);
            this.btn_Category.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btn_Category.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // btn_Definition
            // 
            this.btn_Definition.BackColor = System.Drawing.Color.Transparent;
            this.btn_Definition.BaseColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.btn_Definition.BorderColor = System.Drawing.Color.FromArgb(239, 249, 254);
            this.btn_Definition.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_Definition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Definition.DownBack = null;
            this.btn_Definition.DownBaseColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_Definition.FadeGlow = false;
            this.btn_Definition.FlatAppearance.BorderSize = 0;
            this.btn_Definition.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_Definition.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_Definition.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Definition.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btn_Definition.GlowColor = System.Drawing.Color.DodgerBlue;
            this.btn_Definition.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btn_Definition.IsDrawGlass = false;
            this.btn_Definition.Location = new System.Drawing.Point(14, 14);
            this.btn_Definition.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Definition.MouseBack = null;
            this.btn_Definition.MouseBaseColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_Definition.Name = "btn_Definition";
            this.btn_Definition.NormlBack = null;
            this.btn_Definition.Radius = 30;
            this.btn_Definition.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_Definition.Size = new System.Drawing.Size(101, 30);
            this.btn_Definition.TabIndex = 1009;
            this.btn_Definition.TabStop = false;
            this.btn_Definition.Text = "知识点卡片";
            this.btn_Definition.UseVisualStyleBackColor = false;
            this.btn_Definition.Click += new System.EventHandler(this.btn_Definition_Click);
            this.btn_Definition.MouseEnter += new System.EventHandler(this.btn_MouseEnter);
            this.btn_Definition.MouseLeave += new System.EventHandler(this.btn_MouseLeave);
            // 
            // skinLine1
            // 
            this.skinLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.skinLine1.BackColor = System.Drawing.Color.Transparent;
            this.skinLine1.LineColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.skinLine1.LineHeight = 10;
            this.skinLine1.Location = new System.Drawing.Point(0, 54);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(800, 10);
            this.skinLine1.TabIndex = 0;
            this.skinLine1.Text = "skinLine1";
            // 
            // CourseWareViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 640);
            this.Controls.Add(this.InfoHintCtrl);
            this.Controls.Add(this.panel_Body);
            this.Controls.Add(this.Panel_Btn);
            this.Controls.Add(this.p_topBarForPreview);
            this.Controls.Add(this.p_topBar);
            this.Name = "CourseWareViewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CourseWareViewer_FormClosing);
            this.Load += new System.EventHandler(this.CourseWareViewer_Load);
            this.Shown += new System.EventHandler(this.CourseWareViewer_Shown);
            this.SizeChanged += new System.EventHandler(this.CourseWareViewer_SizeChanged);
            this.ParentChanged += new System.EventHandler(this.CourseWareViewer_ParentChanged);
            this.panel_Body.ResumeLayout(false);
            this.p_topBarForPreview.ResumeLayout(false);
            this.p_topBarForPreview.PerformLayout();
            this.p_topBar.ResumeLayout(false);
            this.p_topBar.PerformLayout();
            this.Panel_Btn.ResumeLayout(false);
            this.panel_btnCategory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_arrow)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel p_topBar;
        private System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.Button bt_close;
        private System.Windows.Forms.Button btn_Cut;
        private YxFudao_PC.Component.PanelEx Panel_Btn;
        private System.Windows.Forms.Panel panel_Body;
        private CCWin.SkinControl.SkinLine skinLine1;
        private CCWin.SkinControl.SkinButton btn_Definition;
        private CCWin.SkinControl.SkinButton btn_Category;
        private System.Windows.Forms.PictureBox pic_arrow;
        private System.Windows.Forms.Panel panel_btnCategory;
        private System.Windows.Forms.FlowLayoutPanel flp_ImgMataList;
        private System.Windows.Forms.Panel Panel_View;
        private System.Windows.Forms.Panel p_topBarForPreview;
        private System.Windows.Forms.Label lbl_previewtitle;
        private System.Windows.Forms.Label lbl_back;
        private CCWin.SkinControl.SkinLine skinLine2;
        private sellaVio.View.CommonContrls.CheckButton checkBtn_ExameOrExercise;
        private YxFudao_PC.View.NoInfoHint InfoHintCtrl;
    }
}
