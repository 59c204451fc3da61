namespace sellaVio.View.Res
{
    partial class UpLoadResource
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
            this.btn_add = new CCWin.SkinControl.SkinButton();
            this.radioButton_myPic = new CCWin.SkinControl.SkinRadioButton();
            this.radioButton_myDoc = new CCWin.SkinControl.SkinRadioButton();
            this.imageItem = new ImageItem();
            this.fileItem = new FileItem();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.bt_close = new System.Windows.Forms.Button();
            this.btn_cancel = new CCWin.SkinControl.SkinButton();
            this.btn_addResource = new CCWin.SkinControl.SkinButton();
            this.lab_uploadTips = new System.Windows.Forms.Label();
            this.p_topBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_add
            // 
            this.btn_add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_add.BackColor = System.Drawing.Color.Transparent;
            this.btn_add.BaseColor = System.Drawing.Color.FromArgb(243, 251, 254);
            this.btn_add.BorderColor = System.Drawing.Color.FromArgb(243, 251, 254);
            this.btn_add.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_add.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_add.DownBack = null;
            this.btn_add.FadeGlow = false;
            this.btn_add.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_add.ForeColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_add.GlowColor = System.Drawing.Color.Transparent;
            this.btn_add.Image = global::YxFudao_PC.Properties.Resources.ziyuan_icon_add_2;
            this.btn_add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_add.ImageSize = new System.Drawing.Size(10, 10);
            this.btn_add.InnerBorderColor = System.Drawing.Color.FromArgb(243, 251, 254);
            this.btn_add.IsDrawBorder = false;
            this.btn_add.IsDrawGlass = false;
            this.btn_add.Location = new System.Drawing.Point(20, 89);
            this.btn_add.MouseBack = null;
            this.btn_add.Name = "btn_add";
            this.btn_add.NormlBack = null;
            this.btn_add.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.btn_add.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_add.Size = new System.Drawing.Size(84, 30);
            this.btn_add.TabIndex = 44;
            this.btn_add.Text = "  点击上传";
            this.btn_add.UseVisualStyleBackColor = false;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // radioButton_myPic
            // 
            this.radioButton_myPic.AutoSize = true;
            this.radioButton_myPic.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_myPic.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.radioButton_myPic.DownBack = null;
            this.radioButton_myPic.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_myPic.Location = new System.Drawing.Point(110, 54);
            this.radioButton_myPic.MouseBack = null;
            this.radioButton_myPic.Name = "radioButton_myPic";
            this.radioButton_myPic.NormlBack = null;
            this.radioButton_myPic.SelectedDownBack = null;
            this.radioButton_myPic.SelectedMouseBack = null;
            this.radioButton_myPic.SelectedNormlBack = null;
            this.radioButton_myPic.Size = new System.Drawing.Size(74, 21);
            this.radioButton_myPic.TabIndex = 43;
            this.radioButton_myPic.Text = "我的图片";
            this.radioButton_myPic.UseVisualStyleBackColor = false;
            this.radioButton_myPic.CheckedChanged += new System.EventHandler(this.radioButton_myPic_CheckedChanged);
            // 
            // radioButton_myDoc
            // 
            this.radioButton_myDoc.AutoSize = true;
            this.radioButton_myDoc.BackColor = System.Drawing.Color.Transparent;
            this.radioButton_myDoc.Checked = true;
            this.radioButton_myDoc.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.radioButton_myDoc.DownBack = null;
            this.radioButton_myDoc.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_myDoc.Location = new System.Drawing.Point(20, 55);
            this.radioButton_myDoc.MouseBack = null;
            this.radioButton_myDoc.Name = "radioButton_myDoc";
            this.radioButton_myDoc.NormlBack = null;
            this.radioButton_myDoc.SelectedDownBack = null;
            this.radioButton_myDoc.SelectedMouseBack = null;
            this.radioButton_myDoc.SelectedNormlBack = null;
            this.radioButton_myDoc.Size = new System.Drawing.Size(74, 21);
            this.radioButton_myDoc.TabIndex = 42;
            this.radioButton_myDoc.TabStop = true;
            this.radioButton_myDoc.Text = "我的文档";
            this.radioButton_myDoc.UseVisualStyleBackColor = false;
            this.radioButton_myDoc.CheckedChanged += new System.EventHandler(this.radioButton_myDoc_CheckedChanged);
            // 
            // imageItem
            // 
            this.imageItem.ForeColor = System.Drawing.Color.FromArgb(77, 77, 77);
            this.imageItem.Location = new System.Drawing.Point(18, 157);
            this.imageItem.Margin = new System.Windows.Forms.Padding(4);
            this.imageItem.Name = "imageItem";
            this.imageItem.Size = new System.Drawing.Size(360, 80);
            this.imageItem.TabIndex = 41;
            // 
            // fileItem
            // 
            this.fileItem.Location = new System.Drawing.Point(20, 169);
            this.fileItem.Margin = new System.Windows.Forms.Padding(4);
            this.fileItem.Name = "fileItem";
            this.fileItem.Size = new System.Drawing.Size(350, 60);
            this.fileItem.TabIndex = 40;
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.p_topBar.Controls.Add(this.label1);
            this.p_topBar.Controls.Add(this.bt_close);
            this.p_topBar.Location = new System.Drawing.Point(0, -4);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(500, 40);
            this.p_topBar.TabIndex = 37;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(14, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 35;
            this.label1.Text = "上传资源";
            // 
            // bt_close
            // 
            this.bt_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_close.BackColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.bt_close.BackgroundImage = global::YxFudao_PC.Properties.Resources.关闭按钮;
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(26, 162, 231);
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Location = new System.Drawing.Point(448, 8);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(28, 27);
            this.bt_close.TabIndex = 39;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.bt_close_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cancel.BackColor = System.Drawing.Color.White;
            this.btn_cancel.BaseColor = System.Drawing.Color.White;
            this.btn_cancel.BorderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btn_cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_cancel.DownBack = null;
            this.btn_cancel.DownBaseColor = System.Drawing.Color.Silver;
            this.btn_cancel.FadeGlow = false;
            this.btn_cancel.ForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.btn_cancel.GlowColor = System.Drawing.Color.Transparent;
            this.btn_cancel.InnerBorderColor = System.Drawing.Color.White;
            this.btn_cancel.IsDrawGlass = false;
            this.btn_cancel.Location = new System.Drawing.Point(222, 239);
            this.btn_cancel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btn_cancel.MouseBack = null;
            this.btn_cancel.MouseBaseColor = System.Drawing.Color.White;
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.NormlBack = null;
            this.btn_cancel.Radius = 4;
            this.btn_cancel.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_cancel.Size = new System.Drawing.Size(120, 32);
            this.btn_cancel.TabIndex = 5;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = false;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_addResource
            // 
            this.btn_addResource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_addResource.BackColor = System.Drawing.Color.Transparent;
            this.btn_addResource.BaseColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_addResource.BorderColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_addResource.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_addResource.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_addResource.DownBack = null;
            this.btn_addResource.FadeGlow = false;
            this.btn_addResource.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_addResource.ForeColor = System.Drawing.Color.White;
            this.btn_addResource.GlowColor = System.Drawing.Color.Transparent;
            this.btn_addResource.InnerBorderColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_addResource.IsDrawGlass = false;
            this.btn_addResource.Location = new System.Drawing.Point(360, 239);
            this.btn_addResource.MouseBack = null;
            this.btn_addResource.Name = "btn_addResource";
            this.btn_addResource.NormlBack = null;
            this.btn_addResource.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_addResource.Size = new System.Drawing.Size(120, 32);
            this.btn_addResource.TabIndex = 6;
            this.btn_addResource.Text = "添加资源";
            this.btn_addResource.UseVisualStyleBackColor = false;
            this.btn_addResource.Click += new System.EventHandler(this.btn_addResource_Click);
            // 
            // lab_uploadTips
            // 
            this.lab_uploadTips.AutoSize = true;
            this.lab_uploadTips.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lab_uploadTips.Location = new System.Drawing.Point(20, 133);
            this.lab_uploadTips.Name = "lab_uploadTips";
            this.lab_uploadTips.Size = new System.Drawing.Size(197, 12);
            this.lab_uploadTips.TabIndex = 3;
            this.lab_uploadTips.Text = "只能上传一份PDF文件，且不超过10M";
            // 
            // UpLoadResource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(500, 285);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.radioButton_myPic);
            this.Controls.Add(this.radioButton_myDoc);
            this.Controls.Add(this.imageItem);
            this.Controls.Add(this.fileItem);
            this.Controls.Add(this.p_topBar);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_addResource);
            this.Controls.Add(this.lab_uploadTips);
            this.MaximumSize = new System.Drawing.Size(500, 358);
            this.MinimumSize = new System.Drawing.Size(500, 285);
            this.Name = "UpLoadResource";
            this.ShowIcon = false;
            this.Text = "上传资源";
            this.p_topBar.ResumeLayout(false);
            this.p_topBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lab_uploadTips;
        private CCWin.SkinControl.SkinButton btn_addResource;
        private CCWin.SkinControl.SkinButton btn_cancel;
        private System.Windows.Forms.Panel p_topBar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bt_close;
        private FileItem fileItem;
        private ImageItem imageItem;
        private CCWin.SkinControl.SkinRadioButton radioButton_myDoc;
        private CCWin.SkinControl.SkinRadioButton radioButton_myPic;
        private CCWin.SkinControl.SkinButton btn_add;
    }
}
