namespace YxFudao_PC.ComponentV2.Resource
{
    partial class ucResourceItem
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

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblUpdate = new System.Windows.Forms.Label();
            this.btnTick = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.btnDownLoad = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.btnMark = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.btnStudentName = new YxFudao_PC.ComponentV2.Common.BaseButton();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(26)))), ((int)(((byte)(89)))));
            this.lblTitle.Location = new System.Drawing.Point(86, 18);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(54, 28);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "标题";
            this.lblTitle.Click += new System.EventHandler(this.lblTitle_Click);
            // 
            // lblUpdate
            // 
            this.lblUpdate.AutoSize = true;
            this.lblUpdate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUpdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(150)))), ((int)(((byte)(159)))));
            this.lblUpdate.Location = new System.Drawing.Point(89, 41);
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.Size = new System.Drawing.Size(63, 24);
            this.lblUpdate.TabIndex = 2;
            this.lblUpdate.Text = "label1";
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
            this.btnTick.Location = new System.Drawing.Point(590, 26);
            this.btnTick.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnTick.Name = "btnTick";
            this.btnTick.Radius = 0;
            this.btnTick.SelectFontColor = System.Drawing.Color.Black;
            this.btnTick.Size = new System.Drawing.Size(20, 20);
            this.btnTick.TabIndex = 7;
            this.btnTick.TextContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnTick.TextFont = new System.Drawing.Font("宋体", 15F);
            this.btnTick.TextHorizonAlign = 1;
            this.btnTick.TextIcon = global::YxFudao_PC.Properties.Resources.resselect;
            this.btnTick.TextVerticalAlign = 1;
            this.btnTick.TooTtipString = "";
            this.btnTick.Visible = false;
            // 
            // btnDownLoad
            // 
            this.btnDownLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownLoad.BackColor = System.Drawing.Color.Transparent;
            this.btnDownLoad.ButtonText = null;
            this.btnDownLoad.Enable = true;
            this.btnDownLoad.FillBackColor = System.Drawing.Color.Transparent;
            this.btnDownLoad.FillDisableColor = System.Drawing.Color.Transparent;
            this.btnDownLoad.FillFocusColor = System.Drawing.Color.Transparent;
            this.btnDownLoad.FillSelectColor = System.Drawing.Color.Transparent;
            this.btnDownLoad.FontColor = System.Drawing.Color.Black;
            this.btnDownLoad.HoverFontColor = System.Drawing.Color.Black;
            this.btnDownLoad.ImageContentSize = new System.Drawing.Rectangle(0, 0, 20, 20);
            this.btnDownLoad.IsSelectd = false;
            this.btnDownLoad.LoadingGif = null;
            this.btnDownLoad.Location = new System.Drawing.Point(551, 26);
            this.btnDownLoad.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnDownLoad.Name = "btnDownLoad";
            this.btnDownLoad.Radius = 0;
            this.btnDownLoad.SelectFontColor = System.Drawing.Color.Black;
            this.btnDownLoad.Size = new System.Drawing.Size(20, 20);
            this.btnDownLoad.TabIndex = 6;
            this.btnDownLoad.TextContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnDownLoad.TextFont = new System.Drawing.Font("宋体", 15F);
            this.btnDownLoad.TextHorizonAlign = 1;
            this.btnDownLoad.TextIcon = global::YxFudao_PC.Properties.Resources.btndownload;
            this.btnDownLoad.TextVerticalAlign = 1;
            this.btnDownLoad.TooTtipString = "";
            this.btnDownLoad.Visible = false;
            this.btnDownLoad.Click += new System.EventHandler(this.btnDownLoad_Click);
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
            this.btnMark.LoadingGif = global::YxFudao_PC.Properties.Resources.loading3;
            this.btnMark.Location = new System.Drawing.Point(513, 26);
            this.btnMark.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnMark.Name = "btnMark";
            this.btnMark.Radius = 0;
            this.btnMark.SelectFontColor = System.Drawing.Color.Black;
            this.btnMark.Size = new System.Drawing.Size(20, 20);
            this.btnMark.TabIndex = 3;
            this.btnMark.TextContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnMark.TextFont = new System.Drawing.Font("宋体", 15F);
            this.btnMark.TextHorizonAlign = 1;
            this.btnMark.TextIcon = global::YxFudao_PC.Properties.Resources.btncollect;
            this.btnMark.TextVerticalAlign = 1;
            this.btnMark.TooTtipString = "";
            this.btnMark.Visible = false;
            this.btnMark.Click += new System.EventHandler(this.btnMark_Click);
            // 
            // picIcon
            // 
            this.picIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picIcon.Location = new System.Drawing.Point(36, 19);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(28, 28);
            this.picIcon.TabIndex = 0;
            this.picIcon.TabStop = false;
            this.picIcon.Click += new System.EventHandler(this.lblTitle_Click);
            // 
            // btnStudentName
            // 
            this.btnStudentName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStudentName.ButtonImage = null;
            this.btnStudentName.ButtonImageRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnStudentName.ButtonText = "学生";
            this.btnStudentName.ButtonTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(84)))), ((int)(((byte)(43)))));
            this.btnStudentName.ButtonTextFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStudentName.ButtonTextLocation = new System.Drawing.Point(34, -1);
            this.btnStudentName.Enable = false;
            this.btnStudentName.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(205)))));
            this.btnStudentName.FrameColor = System.Drawing.Color.Transparent;
            this.btnStudentName.Location = new System.Drawing.Point(434, 23);
            this.btnStudentName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnStudentName.MouseEnterColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(205)))));
            this.btnStudentName.MouseLeaveColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(218)))), ((int)(((byte)(205)))));
            this.btnStudentName.Name = "btnStudentName";
            this.btnStudentName.Radius = 4;
            this.btnStudentName.Size = new System.Drawing.Size(115, 26);
            this.btnStudentName.Solid = true;
            this.btnStudentName.TabIndex = 8;
            this.btnStudentName.TextAlignMiddleCenter = true;
            this.btnStudentName.TooTtipString = "";
            this.btnStudentName.Visible = false;
            // 
            // ucResourceItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnTick);
            this.Controls.Add(this.btnDownLoad);
            this.Controls.Add(this.btnMark);
            this.Controls.Add(this.lblUpdate);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.btnStudentName);
            this.Name = "ucResourceItem";
            this.Size = new System.Drawing.Size(635, 69);
            this.Load += new System.EventHandler(this.ucResourceItem_Load);
            this.Click += new System.EventHandler(this.ucResourceItem_Click);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.PictureBox picIcon;
        public System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.Label lblUpdate;
        private YxFudao_PC.ComponentV2.Common.BaseButton2 btnMark;
        private YxFudao_PC.ComponentV2.Common.BaseButton2 btnDownLoad;
        private YxFudao_PC.ComponentV2.Common.BaseButton2 btnTick;
        private YxFudao_PC.ComponentV2.Common.BaseButton btnStudentName;
    }
}
