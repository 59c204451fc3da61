namespace YxFudao_PC.ComponentV2.OrderClass
{
    partial class ucOrderClassTimeSelecter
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
            this.basebtn_Help = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.basebtn_Regul = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.btnSend = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.pnlBottom = new YxFudao_PC.ComponentV2.Common.BasePanel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClassHalfTime = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.btnClassOnTime = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.btnClassTotalTime3 = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.btnClassTotalTime2 = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.btnClassTotalTime1 = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.cboTeachers = new YxFudao_PC.ComponentV2.Common.BaseCombox();
            this.ucOrderClassCalendar = new ucOrderClassCalendar();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // basebtn_Regul
            // 
            this.basebtn_Regul.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.basebtn_Regul.BackColor = System.Drawing.Color.Transparent;
            this.basebtn_Regul.ButtomImageAlignMiddleCenter = false;
            this.basebtn_Regul.ButtonImage = global::YxFudao_PC.Properties.Resources.main_student_orderclass_regulation;
            this.basebtn_Regul.ButtonImageRectangle = new System.Drawing.Rectangle(0, 0, 21, 21);
            this.basebtn_Regul.ButtonText = "";
            this.basebtn_Regul.ButtonTextColor = System.Drawing.Color.White;
            this.basebtn_Regul.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.basebtn_Regul.ButtonTextLocation = new System.Drawing.Point(11, 11);
            this.basebtn_Regul.Cursor = System.Windows.Forms.Cursors.Hand;
            this.basebtn_Regul.Enable = true;
            this.basebtn_Regul.FillDisableColor = System.Drawing.Color.Transparent;
            this.basebtn_Regul.FrameColor = System.Drawing.Color.Transparent;
            this.basebtn_Regul.Location = new System.Drawing.Point(810, 30);
            this.basebtn_Regul.Margin = new System.Windows.Forms.Padding(4, 9, 0, 0);
            this.basebtn_Regul.MouseClickColor = System.Drawing.Color.Transparent;
            this.basebtn_Regul.MouseEnterColor = System.Drawing.Color.Transparent;
            this.basebtn_Regul.MouseLeaveColor = System.Drawing.Color.Transparent;
            this.basebtn_Regul.Name = "basebtn_Regul";
            this.basebtn_Regul.Radius = 4;
            this.basebtn_Regul.Select = true;
            this.basebtn_Regul.Size = new System.Drawing.Size(22, 22);
            this.basebtn_Regul.Solid = true;
            this.basebtn_Regul.TabIndex = 0;
            this.basebtn_Regul.TextAlignMiddleCenter = true;
            this.basebtn_Regul.TooTtipString = "";
            this.basebtn_Regul.MouseClick += new System.Windows.Forms.MouseEventHandler(this.basebtn_Regul_MouseClick);
            // 
            // basebtn_Help
            // 
            this.basebtn_Help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.basebtn_Help.BackColor = System.Drawing.Color.Transparent;
            this.basebtn_Help.ButtomImageAlignMiddleCenter = false;
            this.basebtn_Help.ButtonImage = global::YxFudao_PC.Properties.Resources.main_student_orderclass_help;
            this.basebtn_Help.ButtonImageRectangle = new System.Drawing.Rectangle(0, 0, 21, 21);
            this.basebtn_Help.ButtonText = "";
            this.basebtn_Help.ButtonTextColor = System.Drawing.Color.White;
            this.basebtn_Help.ButtonTextFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.basebtn_Help.ButtonTextLocation = new System.Drawing.Point(11, 11);
            this.basebtn_Help.Cursor = System.Windows.Forms.Cursors.Hand;
            this.basebtn_Help.Enable = true;
            this.basebtn_Help.FillDisableColor = System.Drawing.Color.Transparent;
            this.basebtn_Help.FrameColor = System.Drawing.Color.Transparent;
            this.basebtn_Help.Location = new System.Drawing.Point(854, 30);
            this.basebtn_Help.Margin = new System.Windows.Forms.Padding(4, 9, 0, 0);
            this.basebtn_Help.MouseClickColor = System.Drawing.Color.Transparent;
            this.basebtn_Help.MouseEnterColor = System.Drawing.Color.Transparent;
            this.basebtn_Help.MouseLeaveColor = System.Drawing.Color.Transparent;
            this.basebtn_Help.Name = "basebtn_Help";
            this.basebtn_Help.Radius = 4;
            this.basebtn_Help.Select = true;
            this.basebtn_Help.Size = new System.Drawing.Size(22, 22);
            this.basebtn_Help.Solid = true;
            this.basebtn_Help.TabIndex = 0;
            this.basebtn_Help.TextAlignMiddleCenter = true;
            this.basebtn_Help.TooTtipString = "";
            this.basebtn_Help.MouseClick += new System.Windows.Forms.MouseEventHandler(this.basebtn_Help_MouseClick);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.picLoading);
            this.pnlTop.Controls.Add(this.btnSend);
            this.pnlTop.Controls.Add(this.pnlBottom);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Controls.Add(this.btnClassHalfTime);
            this.pnlTop.Controls.Add(this.btnClassOnTime);
            this.pnlTop.Controls.Add(this.btnClassTotalTime3);
            this.pnlTop.Controls.Add(this.btnClassTotalTime2);
            this.pnlTop.Controls.Add(this.btnClassTotalTime1);
            this.pnlTop.Controls.Add(this.cboTeachers);
            this.pnlTop.Controls.Add(this.ucOrderClassCalendar);
            this.pnlTop.Controls.Add(this.basebtn_Help);
            this.pnlTop.Controls.Add(this.basebtn_Regul);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(931, 704);
            this.pnlTop.TabIndex = 7;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.picLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.picLoading.Image = global::YxFudao_PC.Properties.Resources.loading2;
            this.picLoading.Location = new System.Drawing.Point(442, 342);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(35, 35);
            this.picLoading.TabIndex = 15;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // btnSend
            // 
            this.btnSend.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSend.BackColor = System.Drawing.Color.Transparent;
            this.btnSend.BoderLine = 0;
            this.btnSend.BoderLineColor = System.Drawing.Color.Empty;
            this.btnSend.ButtonText = "提交";
            this.btnSend.Enable = true;
            this.btnSend.FillBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.btnSend.FillDisableColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnSend.FillFocusColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.btnSend.FillSelectColor = System.Drawing.Color.Transparent;
            this.btnSend.FontColor = System.Drawing.Color.White;
            this.btnSend.HoverBoderLineColor = System.Drawing.Color.Empty;
            this.btnSend.HoverFontColor = System.Drawing.Color.White;
            this.btnSend.ImageContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSend.IsSelectd = false;
            this.btnSend.LoadingGif = null;
            this.btnSend.Location = new System.Drawing.Point(753, 663);
            this.btnSend.Name = "btnSend";
            this.btnSend.Radius = 37;
            this.btnSend.SelectBoderLineColor = System.Drawing.Color.Empty;
            this.btnSend.SelectFontColor = System.Drawing.Color.Black;
            this.btnSend.Size = new System.Drawing.Size(160, 38);
            this.btnSend.TabIndex = 14;
            this.btnSend.TextContentSize = new System.Drawing.Rectangle(0, 0, 160, 35);
            this.btnSend.TextFont = new System.Drawing.Font("微软雅黑", 12F);
            this.btnSend.TextHorizonAlign = 2;
            this.btnSend.TextIcon = null;
            this.btnSend.TextVerticalAlign = 2;
            this.btnSend.TooTtipString = "";
            this.btnSend.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnSend_MouseClick);
            // 
            // pnlBottom
            // 
            this.pnlBottom.AllowAutoScroll = false;
            this.pnlBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBottom.BackColor = System.Drawing.Color.Transparent;
            this.pnlBottom.EnableMouseEntry = false;
            this.pnlBottom.Location = new System.Drawing.Point(37, 572);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(873, 88);
            this.pnlBottom.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(45, 550);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 22);
            this.label1.TabIndex = 12;
            this.label1.Text = "已选：";
            // 
            // btnClassHalfTime
            // 
            this.btnClassHalfTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClassHalfTime.BackColor = System.Drawing.Color.Transparent;
            this.btnClassHalfTime.BoderLine = 2;
            this.btnClassHalfTime.BoderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnClassHalfTime.ButtonText = "我想半点上课";
            this.btnClassHalfTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClassHalfTime.Enable = true;
            this.btnClassHalfTime.FillBackColor = System.Drawing.Color.Transparent;
            this.btnClassHalfTime.FillDisableColor = System.Drawing.Color.Transparent;
            this.btnClassHalfTime.FillFocusColor = System.Drawing.Color.Transparent;
            this.btnClassHalfTime.FillSelectColor = System.Drawing.Color.Transparent;
            this.btnClassHalfTime.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnClassHalfTime.HoverBoderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.btnClassHalfTime.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.btnClassHalfTime.ImageContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnClassHalfTime.IsSelectd = false;
            this.btnClassHalfTime.LoadingGif = null;
            this.btnClassHalfTime.Location = new System.Drawing.Point(683, 24);
            this.btnClassHalfTime.Name = "btnClassHalfTime";
            this.btnClassHalfTime.Radius = 29;
            this.btnClassHalfTime.SelectBoderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.btnClassHalfTime.SelectFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.btnClassHalfTime.Size = new System.Drawing.Size(104, 33);
            this.btnClassHalfTime.TabIndex = 11;
            this.btnClassHalfTime.Tag = "2";
            this.btnClassHalfTime.TextContentSize = new System.Drawing.Rectangle(0, 0, 104, 30);
            this.btnClassHalfTime.TextFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClassHalfTime.TextHorizonAlign = 2;
            this.btnClassHalfTime.TextIcon = null;
            this.btnClassHalfTime.TextVerticalAlign = 2;
            this.btnClassHalfTime.TooTtipString = "";
            this.btnClassHalfTime.Click += new System.EventHandler(this.btnClassHalfTime_Click);
            // 
            // btnClassOnTime
            // 
            this.btnClassOnTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClassOnTime.BackColor = System.Drawing.Color.Transparent;
            this.btnClassOnTime.BoderLine = 2;
            this.btnClassOnTime.BoderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnClassOnTime.ButtonText = "我想整点上课";
            this.btnClassOnTime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClassOnTime.Enable = true;
            this.btnClassOnTime.FillBackColor = System.Drawing.Color.Transparent;
            this.btnClassOnTime.FillDisableColor = System.Drawing.Color.Transparent;
            this.btnClassOnTime.FillFocusColor = System.Drawing.Color.Transparent;
            this.btnClassOnTime.FillSelectColor = System.Drawing.Color.Transparent;
            this.btnClassOnTime.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnClassOnTime.HoverBoderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.btnClassOnTime.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.btnClassOnTime.ImageContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnClassOnTime.IsSelectd = true;
            this.btnClassOnTime.LoadingGif = null;
            this.btnClassOnTime.Location = new System.Drawing.Point(555, 24);
            this.btnClassOnTime.Name = "btnClassOnTime";
            this.btnClassOnTime.Radius = 29;
            this.btnClassOnTime.SelectBoderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.btnClassOnTime.SelectFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.btnClassOnTime.Size = new System.Drawing.Size(104, 33);
            this.btnClassOnTime.TabIndex = 10;
            this.btnClassOnTime.Tag = "1";
            this.btnClassOnTime.TextContentSize = new System.Drawing.Rectangle(0, 0, 104, 30);
            this.btnClassOnTime.TextFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClassOnTime.TextHorizonAlign = 2;
            this.btnClassOnTime.TextIcon = null;
            this.btnClassOnTime.TextVerticalAlign = 2;
            this.btnClassOnTime.TooTtipString = "";
            this.btnClassOnTime.Click += new System.EventHandler(this.btnClassHalfTime_Click);
            // 
            // btnClassTotalTime3
            // 
            this.btnClassTotalTime3.BackColor = System.Drawing.Color.Transparent;
            this.btnClassTotalTime3.BoderLine = 2;
            this.btnClassTotalTime3.BoderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnClassTotalTime3.ButtonText = "连上3课时";
            this.btnClassTotalTime3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClassTotalTime3.Enable = true;
            this.btnClassTotalTime3.FillBackColor = System.Drawing.Color.Transparent;
            this.btnClassTotalTime3.FillDisableColor = System.Drawing.Color.Transparent;
            this.btnClassTotalTime3.FillFocusColor = System.Drawing.Color.Transparent;
            this.btnClassTotalTime3.FillSelectColor = System.Drawing.Color.Transparent;
            this.btnClassTotalTime3.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnClassTotalTime3.HoverBoderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.btnClassTotalTime3.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.btnClassTotalTime3.ImageContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnClassTotalTime3.IsSelectd = false;
            this.btnClassTotalTime3.LoadingGif = null;
            this.btnClassTotalTime3.Location = new System.Drawing.Point(309, 24);
            this.btnClassTotalTime3.Name = "btnClassTotalTime3";
            this.btnClassTotalTime3.Radius = 29;
            this.btnClassTotalTime3.SelectBoderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.btnClassTotalTime3.SelectFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.btnClassTotalTime3.Size = new System.Drawing.Size(104, 33);
            this.btnClassTotalTime3.TabIndex = 9;
            this.btnClassTotalTime3.Tag = "3";
            this.btnClassTotalTime3.TextContentSize = new System.Drawing.Rectangle(0, 0, 104, 30);
            this.btnClassTotalTime3.TextFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClassTotalTime3.TextHorizonAlign = 2;
            this.btnClassTotalTime3.TextIcon = null;
            this.btnClassTotalTime3.TextVerticalAlign = 2;
            this.btnClassTotalTime3.TooTtipString = "";
            this.btnClassTotalTime3.Click += new System.EventHandler(this.btnClassTotalTime1_Click);
            // 
            // btnClassTotalTime2
            // 
            this.btnClassTotalTime2.BackColor = System.Drawing.Color.Transparent;
            this.btnClassTotalTime2.BoderLine = 2;
            this.btnClassTotalTime2.BoderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnClassTotalTime2.ButtonText = "连上2课时";
            this.btnClassTotalTime2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClassTotalTime2.Enable = true;
            this.btnClassTotalTime2.FillBackColor = System.Drawing.Color.Transparent;
            this.btnClassTotalTime2.FillDisableColor = System.Drawing.Color.Transparent;
            this.btnClassTotalTime2.FillFocusColor = System.Drawing.Color.Transparent;
            this.btnClassTotalTime2.FillSelectColor = System.Drawing.Color.Transparent;
            this.btnClassTotalTime2.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnClassTotalTime2.HoverBoderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.btnClassTotalTime2.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.btnClassTotalTime2.ImageContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnClassTotalTime2.IsSelectd = false;
            this.btnClassTotalTime2.LoadingGif = null;
            this.btnClassTotalTime2.Location = new System.Drawing.Point(184, 24);
            this.btnClassTotalTime2.Name = "btnClassTotalTime2";
            this.btnClassTotalTime2.Radius = 29;
            this.btnClassTotalTime2.SelectBoderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.btnClassTotalTime2.SelectFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.btnClassTotalTime2.Size = new System.Drawing.Size(104, 33);
            this.btnClassTotalTime2.TabIndex = 8;
            this.btnClassTotalTime2.Tag = "2";
            this.btnClassTotalTime2.TextContentSize = new System.Drawing.Rectangle(0, 0, 104, 30);
            this.btnClassTotalTime2.TextFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClassTotalTime2.TextHorizonAlign = 2;
            this.btnClassTotalTime2.TextIcon = null;
            this.btnClassTotalTime2.TextVerticalAlign = 2;
            this.btnClassTotalTime2.TooTtipString = "";
            this.btnClassTotalTime2.Click += new System.EventHandler(this.btnClassTotalTime1_Click);
            // 
            // btnClassTotalTime1
            // 
            this.btnClassTotalTime1.BackColor = System.Drawing.Color.Transparent;
            this.btnClassTotalTime1.BoderLine = 2;
            this.btnClassTotalTime1.BoderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnClassTotalTime1.ButtonText = "连上1课时";
            this.btnClassTotalTime1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClassTotalTime1.Enable = true;
            this.btnClassTotalTime1.FillBackColor = System.Drawing.Color.Transparent;
            this.btnClassTotalTime1.FillDisableColor = System.Drawing.Color.Transparent;
            this.btnClassTotalTime1.FillFocusColor = System.Drawing.Color.Transparent;
            this.btnClassTotalTime1.FillSelectColor = System.Drawing.Color.Transparent;
            this.btnClassTotalTime1.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.btnClassTotalTime1.HoverBoderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.btnClassTotalTime1.HoverFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.btnClassTotalTime1.ImageContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnClassTotalTime1.IsSelectd = true;
            this.btnClassTotalTime1.LoadingGif = null;
            this.btnClassTotalTime1.Location = new System.Drawing.Point(57, 24);
            this.btnClassTotalTime1.Name = "btnClassTotalTime1";
            this.btnClassTotalTime1.Radius = 29;
            this.btnClassTotalTime1.SelectBoderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.btnClassTotalTime1.SelectFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(43)))));
            this.btnClassTotalTime1.Size = new System.Drawing.Size(104, 33);
            this.btnClassTotalTime1.TabIndex = 7;
            this.btnClassTotalTime1.Tag = "1";
            this.btnClassTotalTime1.TextContentSize = new System.Drawing.Rectangle(0, 0, 104, 30);
            this.btnClassTotalTime1.TextFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClassTotalTime1.TextHorizonAlign = 2;
            this.btnClassTotalTime1.TextIcon = null;
            this.btnClassTotalTime1.TextVerticalAlign = 2;
            this.btnClassTotalTime1.TooTtipString = "";
            this.btnClassTotalTime1.Click += new System.EventHandler(this.btnClassTotalTime1_Click);
            // 
            // cboTeachers
            // 
            this.cboTeachers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.cboTeachers.Fold = false;
            this.cboTeachers.Location = new System.Drawing.Point(57, 72);
            this.cboTeachers.Name = "cboTeachers";
            this.cboTeachers.SelectIndex = -1;
            this.cboTeachers.Size = new System.Drawing.Size(163, 26);
            this.cboTeachers.TabIndex = 0;
            // 
            // ucOrderClassCalendar
            // 
            this.ucOrderClassCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucOrderClassCalendar.BackColor = System.Drawing.Color.White;
            this.ucOrderClassCalendar.HardTimeClass = false;
            this.ucOrderClassCalendar.Location = new System.Drawing.Point(3, 111);
            this.ucOrderClassCalendar.Name = "ucOrderClassCalendar";
            this.ucOrderClassCalendar.Size = new System.Drawing.Size(928, 432);
            this.ucOrderClassCalendar.TabIndex = 4;
            this.ucOrderClassCalendar.Load += new System.EventHandler(this.ucOrderClassCalendar1_Load);
            // 
            // ucOrderClassTimeSelecter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlTop);
            this.Name = "ucOrderClassTimeSelecter";
            this.Size = new System.Drawing.Size(931, 704);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private YxFudao_PC.ComponentV2.Common.BaseCombox cboTeachers;
        private ucOrderClassCalendar ucOrderClassCalendar;
        private System.Windows.Forms.Panel pnlTop;
        private YxFudao_PC.ComponentV2.Common.BaseButton2 btnClassHalfTime;
        private YxFudao_PC.ComponentV2.Common.BaseButton2 btnClassOnTime;
        private YxFudao_PC.ComponentV2.Common.BaseButton2 btnClassTotalTime3;
        private YxFudao_PC.ComponentV2.Common.BaseButton2 btnClassTotalTime2;
        private YxFudao_PC.ComponentV2.Common.BaseButton2 btnClassTotalTime1;
        private YxFudao_PC.ComponentV2.Common.BasePanel pnlBottom;
        private System.Windows.Forms.Label label1;
        private YxFudao_PC.ComponentV2.Common.BaseButton2 btnSend;
        private System.Windows.Forms.PictureBox picLoading;
        private YxFudao_PC.ComponentV2.Common.BaseButton basebtn_Regul;
        private YxFudao_PC.ComponentV2.Common.BaseButton basebtn_Help;
    }
}
