namespace YxFudao_PC.ComponentV2.Resource
{
    partial class ucResourceItem2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucResourceItem2));
            this.lblPointCount = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tipPoint = new System.Windows.Forms.ToolTip(this.components);
            this.tipTitle = new System.Windows.Forms.ToolTip(this.components);
            this.tipMore = new System.Windows.Forms.ToolTip(this.components);
            this.btnTick = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.btnMark = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.picMore = new System.Windows.Forms.PictureBox();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.btnStudentName = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.pnlRight = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picMore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPointCount
            // 
            this.lblPointCount.AutoSize = true;
            this.lblPointCount.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPointCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(150)))), ((int)(((byte)(159)))));
            this.lblPointCount.Location = new System.Drawing.Point(130, 41);
            this.lblPointCount.Name = "lblPointCount";
            this.lblPointCount.Size = new System.Drawing.Size(63, 24);
            this.lblPointCount.TabIndex = 13;
            this.lblPointCount.Text = "label1";
            this.lblPointCount.Visible = false;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(150)))), ((int)(((byte)(159)))));
            this.lblTime.Location = new System.Drawing.Point(81, 41);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(63, 24);
            this.lblTime.TabIndex = 12;
            this.lblTime.Text = "label1";
            this.lblTime.SizeChanged += new System.EventHandler(this.lblTime_SizeChanged_1);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(26)))), ((int)(((byte)(89)))));
            this.lblTitle.Location = new System.Drawing.Point(78, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(0, 28);
            this.lblTitle.TabIndex = 11;
            this.lblTitle.SizeChanged += new System.EventHandler(this.lblTitle_SizeChanged);
            this.lblTitle.Click += new System.EventHandler(this.picIcon_Click);
            // 
            // btnTick
            // 
            this.btnTick.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTick.BackColor = System.Drawing.Color.Transparent;
            this.btnTick.ButtonText = null;
            this.btnTick.Enable = true;
            this.btnTick.FillBackColor = System.Drawing.Color.Transparent;
            this.btnTick.FillDisableColor = System.Drawing.Color.Transparent;
            this.btnTick.FillFocusColor = System.Drawing.Color.Transparent;
            this.btnTick.FillSelectColor = System.Drawing.Color.Transparent;
            this.btnTick.FontColor = System.Drawing.Color.Black;
            this.btnTick.HoverFontColor = System.Drawing.Color.Black;
            this.btnTick.ImageContentSize = new System.Drawing.Rectangle(0, 0, 20, 20);
            this.btnTick.IsSelectd = false;
            this.btnTick.LoadingGif = null;
            this.btnTick.Location = new System.Drawing.Point(583, 24);
            this.btnTick.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnTick.Name = "btnTick";
            this.btnTick.Radius = 0;
            this.btnTick.SelectFontColor = System.Drawing.Color.Black;
            this.btnTick.Size = new System.Drawing.Size(20, 20);
            this.btnTick.TabIndex = 17;
            this.btnTick.TextContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnTick.TextFont = new System.Drawing.Font("宋体", 15F);
            this.btnTick.TextHorizonAlign = 1;
            this.btnTick.TextIcon = YxFudao_PC.Properties.Resources.resselect;
            this.btnTick.TextVerticalAlign = 1;
            this.btnTick.TooTtipString = "";
            this.btnTick.Visible = false;
            // 
            // btnMark
            // 
            this.btnMark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMark.BackColor = System.Drawing.Color.Transparent;
            this.btnMark.ButtonText = null;
            this.btnMark.Enable = true;
            this.btnMark.FillBackColor = System.Drawing.Color.Transparent;
            this.btnMark.FillDisableColor = System.Drawing.Color.Transparent;
            this.btnMark.FillFocusColor = System.Drawing.Color.Transparent;
            this.btnMark.FillSelectColor = System.Drawing.Color.Transparent;
            this.btnMark.FontColor = System.Drawing.Color.Black;
            this.btnMark.HoverFontColor = System.Drawing.Color.Black;
            this.btnMark.ImageContentSize = new System.Drawing.Rectangle(0, 0, 20, 20);
            this.btnMark.IsSelectd = false;
            this.btnMark.LoadingGif = YxFudao_PC.Properties.Resources.loading3;
            this.btnMark.Location = new System.Drawing.Point(542, 24);
            this.btnMark.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnMark.Name = "btnMark";
            this.btnMark.Radius = 0;
            this.btnMark.SelectFontColor = System.Drawing.Color.Black;
            this.btnMark.Size = new System.Drawing.Size(20, 20);
            this.btnMark.TabIndex = 16;
            this.btnMark.TextContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnMark.TextFont = new System.Drawing.Font("宋体", 15F);
            this.btnMark.TextHorizonAlign = 1;
            this.btnMark.TextIcon = YxFudao_PC.Properties.Resources.btncollect;
            this.btnMark.TextVerticalAlign = 1;
            this.btnMark.TooTtipString = "";
            this.btnMark.Visible = false;
            // 
            // picMore
            // 
            this.picMore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picMore.BackgroundImage = YxFudao_PC.Properties.Resources.home_icon_genduo;
            this.picMore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picMore.Location = new System.Drawing.Point(495, 25);
            this.picMore.Name = "picMore";
            this.picMore.Size = new System.Drawing.Size(20, 20);
            this.picMore.TabIndex = 15;
            this.picMore.TabStop = false;
            this.picMore.Visible = false;
            this.picMore.Click += new System.EventHandler(this.picMore_Click);
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(314, 9);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(35, 35);
            this.picLoading.TabIndex = 14;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // picIcon
            // 
            this.picIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picIcon.Location = new System.Drawing.Point(28, 19);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(23, 25);
            this.picIcon.TabIndex = 10;
            this.picIcon.TabStop = false;
            this.picIcon.Click += new System.EventHandler(this.picIcon_Click);
            // 
            // btnStudentName
            // 
            this.btnStudentName.ButtonImage = null;
            this.btnStudentName.ButtonImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnStudentName.ButtonText = "学生";
            this.btnStudentName.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(163)))), ((int)(((byte)(255)))));
            this.btnStudentName.ButtonTextFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStudentName.ButtonTextLocation = new System.Drawing.Point(19, -1);
            this.btnStudentName.Enable = false;
            this.btnStudentName.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
            this.btnStudentName.FrameColor = System.Drawing.Color.Transparent;
            this.btnStudentName.Location = new System.Drawing.Point(192, 16);
            this.btnStudentName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnStudentName.MouseEnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
            this.btnStudentName.MouseLeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(237)))), ((int)(((byte)(255)))));
            this.btnStudentName.Name = "btnStudentName";
            this.btnStudentName.Radius = 4;
            this.btnStudentName.Size = new System.Drawing.Size(85, 26);
            this.btnStudentName.Solid = true;
            this.btnStudentName.TabIndex = 18;
            this.btnStudentName.TextAlignMiddleCenter = true;
            this.btnStudentName.TooTtipString = "";
            this.btnStudentName.Visible = false;
            // 
            // pnlRight
            // 
            this.pnlRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRight.Location = new System.Drawing.Point(610, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(25, 69);
            this.pnlRight.TabIndex = 19;
            this.pnlRight.MouseEnter += new System.EventHandler(this.pnlRight_MouseEnter);
            // 
            // ucResourceItem2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.btnStudentName);
            this.Controls.Add(this.btnTick);
            this.Controls.Add(this.btnMark);
            this.Controls.Add(this.picMore);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.lblPointCount);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picIcon);
            this.Name = "ucResourceItem2";
            this.Size = new System.Drawing.Size(635, 69);
            this.Load += new System.EventHandler(this.ucResourceItem2_Load);
            this.Click += new System.EventHandler(this.picIcon_Click);
            ((System.ComponentModel.ISupportInitialize)(this.picMore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label lblPointCount;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.PictureBox picMore;
        private YxFudao_PC.ComponentV2.Common.BaseButton2 btnTick;
        private YxFudao_PC.ComponentV2.Common.BaseButton2 btnMark;
        private System.Windows.Forms.ToolTip tipPoint;
        private System.Windows.Forms.ToolTip tipTitle;
        private System.Windows.Forms.ToolTip tipMore;
        private YxFudao_PC.ComponentV2.Common.BaseButton btnStudentName;
        private System.Windows.Forms.Panel pnlRight;
    }
}
