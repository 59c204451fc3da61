namespace YxFudao_PC.ComponentV2.ClassTable
{
    partial class ucCalendar2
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
            this.lblYearMonth = new System.Windows.Forms.Label();
            this.pnlCalenderSmall = new System.Windows.Forms.Panel();
            this.lblCalenderSmallDate = new System.Windows.Forms.Label();
            this.pnlCalenderBig = new System.Windows.Forms.Panel();
            this.lblCalendarBigWeekDay = new System.Windows.Forms.Label();
            this.lblCalendarBigDay = new System.Windows.Forms.Label();
            this.btnFold = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.btnNextMonth = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.btnPreMonth = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.btn_today = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.pnlCalenderSmall.SuspendLayout();
            this.pnlCalenderBig.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblYearMonth
            // 
            this.lblYearMonth.AutoSize = true;
            this.lblYearMonth.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblYearMonth.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.lblYearMonth.Location = new System.Drawing.Point(472, 36);
            this.lblYearMonth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblYearMonth.Name = "lblYearMonth";
            this.lblYearMonth.Size = new System.Drawing.Size(114, 31);
            this.lblYearMonth.TabIndex = 4;
            this.lblYearMonth.Text = "2020-09";
            // 
            // pnlCalenderSmall
            // 
            this.pnlCalenderSmall.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlCalenderSmall.BackColor = System.Drawing.Color.Transparent;
            this.pnlCalenderSmall.Controls.Add(this.lblCalenderSmallDate);
            this.pnlCalenderSmall.Location = new System.Drawing.Point(999, 122);
            this.pnlCalenderSmall.Margin = new System.Windows.Forms.Padding(4);
            this.pnlCalenderSmall.Name = "pnlCalenderSmall";
            this.pnlCalenderSmall.Size = new System.Drawing.Size(291, 134);
            this.pnlCalenderSmall.TabIndex = 9;
            this.pnlCalenderSmall.Visible = false;
            this.pnlCalenderSmall.SizeChanged += new System.EventHandler(this.pnlCalender_SizeChange);
            this.pnlCalenderSmall.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlCalenderSmall_Paint);
            // 
            // lblCalenderSmallDate
            // 
            this.lblCalenderSmallDate.AutoSize = true;
            this.lblCalenderSmallDate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCalenderSmallDate.ForeColor = System.Drawing.Color.FromArgb(65, 80, 128);
            this.lblCalenderSmallDate.Location = new System.Drawing.Point(81, 54);
            this.lblCalenderSmallDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCalenderSmallDate.Name = "lblCalenderSmallDate";
            this.lblCalenderSmallDate.Size = new System.Drawing.Size(150, 28);
            this.lblCalenderSmallDate.TabIndex = 6;
            this.lblCalenderSmallDate.Text = "08 / 23 / 周六";
            // 
            // pnlCalenderBig
            // 
            this.pnlCalenderBig.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlCalenderBig.BackColor = System.Drawing.Color.Transparent;
            this.pnlCalenderBig.Controls.Add(this.lblCalendarBigWeekDay);
            this.pnlCalenderBig.Controls.Add(this.lblCalendarBigDay);
            this.pnlCalenderBig.Location = new System.Drawing.Point(999, 122);
            this.pnlCalenderBig.Margin = new System.Windows.Forms.Padding(4);
            this.pnlCalenderBig.Name = "pnlCalenderBig";
            this.pnlCalenderBig.Size = new System.Drawing.Size(291, 291);
            this.pnlCalenderBig.TabIndex = 8;
            this.pnlCalenderBig.SizeChanged += new System.EventHandler(this.pnlCalender_SizeChange);
            this.pnlCalenderBig.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlCalenderBig_Paint);
            // 
            // lblCalendarBigWeekDay
            // 
            this.lblCalendarBigWeekDay.AutoSize = true;
            this.lblCalendarBigWeekDay.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCalendarBigWeekDay.ForeColor = System.Drawing.Color.FromArgb(74, 48, 48);
            this.lblCalendarBigWeekDay.Location = new System.Drawing.Point(180, 165);
            this.lblCalendarBigWeekDay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCalendarBigWeekDay.Name = "lblCalendarBigWeekDay";
            this.lblCalendarBigWeekDay.Size = new System.Drawing.Size(37, 19);
            this.lblCalendarBigWeekDay.TabIndex = 10;
            this.lblCalendarBigWeekDay.Text = "周六";
            // 
            // lblCalendarBigDay
            // 
            this.lblCalendarBigDay.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCalendarBigDay.AutoSize = true;
            this.lblCalendarBigDay.BackColor = System.Drawing.Color.Transparent;
            this.lblCalendarBigDay.Font = new System.Drawing.Font("微软雅黑", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCalendarBigDay.ForeColor = System.Drawing.Color.FromArgb(74, 48, 48);
            this.lblCalendarBigDay.Location = new System.Drawing.Point(32, 74);
            this.lblCalendarBigDay.Margin = new System.Windows.Forms.Padding(0);
            this.lblCalendarBigDay.Name = "lblCalendarBigDay";
            this.lblCalendarBigDay.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblCalendarBigDay.Size = new System.Drawing.Size(84, 96);
            this.lblCalendarBigDay.TabIndex = 5;
            this.lblCalendarBigDay.Text = "1";
            this.lblCalendarBigDay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCalendarBigDay.SizeChanged += new System.EventHandler(this.lblCalendarBigDay_SizeChanged);
            // 
            // btnFold
            // 
            this.btnFold.BackColor = System.Drawing.Color.Transparent;
            this.btnFold.ButtonText = "收起日历";
            this.btnFold.Enable = true;
            this.btnFold.FillBackColor = System.Drawing.Color.Transparent;
            this.btnFold.FillDisableColor = System.Drawing.Color.Transparent;
            this.btnFold.FillFocusColor = System.Drawing.Color.Transparent;
            this.btnFold.FillSelectColor = System.Drawing.Color.Transparent;
            this.btnFold.FontColor = System.Drawing.Color.FromArgb(144, 152, 166);
            this.btnFold.HoverFontColor = System.Drawing.Color.FromArgb(109, 114, 121);
            this.btnFold.ImageContentSize = new System.Drawing.Rectangle(64, 6, 13, 7);
            this.btnFold.IsSelectd = false;
            this.btnFold.LoadingGif = null;
            this.btnFold.Location = new System.Drawing.Point(831, 39);
            this.btnFold.Margin = new System.Windows.Forms.Padding(6);
            this.btnFold.Name = "btnFold";
            this.btnFold.Radius = 0;
            this.btnFold.SelectFontColor = System.Drawing.Color.Black;
            this.btnFold.Size = new System.Drawing.Size(120, 27);
            this.btnFold.TabIndex = 7;
            this.btnFold.TextContentSize = new System.Drawing.Rectangle(0, 0, 10, 10);
            this.btnFold.TextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnFold.TextHorizonAlign = 1;
            this.btnFold.TextIcon = YxFudao_PC.Properties.Resources.arrowup;
            this.btnFold.TextVerticalAlign = 1;
            this.btnFold.TooTtipString = "";
            this.btnFold.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnFold_MouseClick);
            // 
            // btnNextMonth
            // 
            this.btnNextMonth.BackColor = System.Drawing.Color.Transparent;
            this.btnNextMonth.ButtonText = "";
            this.btnNextMonth.Enable = true;
            this.btnNextMonth.FillBackColor = System.Drawing.Color.Transparent;
            this.btnNextMonth.FillDisableColor = System.Drawing.Color.Transparent;
            this.btnNextMonth.FillFocusColor = System.Drawing.Color.Transparent;
            this.btnNextMonth.FillSelectColor = System.Drawing.Color.Transparent;
            this.btnNextMonth.FontColor = System.Drawing.Color.Black;
            this.btnNextMonth.HoverFontColor = System.Drawing.Color.Black;
            this.btnNextMonth.ImageContentSize = new System.Drawing.Rectangle(0, 0, 8, 14);
            this.btnNextMonth.IsSelectd = false;
            this.btnNextMonth.LoadingGif = null;
            this.btnNextMonth.Location = new System.Drawing.Point(639, 40);
            this.btnNextMonth.Margin = new System.Windows.Forms.Padding(6);
            this.btnNextMonth.Name = "btnNextMonth";
            this.btnNextMonth.Radius = 0;
            this.btnNextMonth.SelectFontColor = System.Drawing.Color.Black;
            this.btnNextMonth.Size = new System.Drawing.Size(14, 22);
            this.btnNextMonth.TabIndex = 6;
            this.btnNextMonth.TextContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnNextMonth.TextFont = new System.Drawing.Font("宋体", 15F);
            this.btnNextMonth.TextHorizonAlign = 1;
            this.btnNextMonth.TextIcon = YxFudao_PC.Properties.Resources.icon_jiantouzyou;
            this.btnNextMonth.TextVerticalAlign = 1;
            this.btnNextMonth.TooTtipString = "";
            this.btnNextMonth.Click += new System.EventHandler(this.btnNextMonth_Click);
            // 
            // btnPreMonth
            // 
            this.btnPreMonth.BackColor = System.Drawing.Color.Transparent;
            this.btnPreMonth.ButtonText = "";
            this.btnPreMonth.Enable = true;
            this.btnPreMonth.FillBackColor = System.Drawing.Color.Transparent;
            this.btnPreMonth.FillDisableColor = System.Drawing.Color.Transparent;
            this.btnPreMonth.FillFocusColor = System.Drawing.Color.Transparent;
            this.btnPreMonth.FillSelectColor = System.Drawing.Color.Transparent;
            this.btnPreMonth.FontColor = System.Drawing.Color.Black;
            this.btnPreMonth.HoverFontColor = System.Drawing.Color.Black;
            this.btnPreMonth.ImageContentSize = new System.Drawing.Rectangle(0, 0, 8, 14);
            this.btnPreMonth.IsSelectd = false;
            this.btnPreMonth.LoadingGif = null;
            this.btnPreMonth.Location = new System.Drawing.Point(393, 40);
            this.btnPreMonth.Margin = new System.Windows.Forms.Padding(6);
            this.btnPreMonth.Name = "btnPreMonth";
            this.btnPreMonth.Radius = 0;
            this.btnPreMonth.SelectFontColor = System.Drawing.Color.Black;
            this.btnPreMonth.Size = new System.Drawing.Size(14, 22);
            this.btnPreMonth.TabIndex = 5;
            this.btnPreMonth.TextContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnPreMonth.TextFont = new System.Drawing.Font("宋体", 15F);
            this.btnPreMonth.TextHorizonAlign = 1;
            this.btnPreMonth.TextIcon = YxFudao_PC.Properties.Resources.icon_jiantouzuo;
            this.btnPreMonth.TextVerticalAlign = 1;
            this.btnPreMonth.TooTtipString = "";
            this.btnPreMonth.Click += new System.EventHandler(this.btnPreMonth_Click);
            // 
            // btn_today
            // 
            this.btn_today.BoderLine = 0;
            this.btn_today.BoderLineColor = System.Drawing.Color.Empty;
            this.btn_today.ButtonText = "今日";
            this.btn_today.Enable = true;
            this.btn_today.FillBackColor = System.Drawing.Color.Transparent;
            this.btn_today.FillDisableColor = System.Drawing.Color.Transparent;
            this.btn_today.FillFocusColor = System.Drawing.Color.Transparent;
            this.btn_today.FillSelectColor = System.Drawing.Color.Transparent;
            ((System.Windows.Forms.Control)this.btn_today).Font = new System.Drawing.Font("宋体", 9F);
            this.btn_today.FontColor = System.Drawing.Color.Black;
            this.btn_today.HoverBoderLineColor = System.Drawing.Color.FromArgb(109, 114, 121);
            this.btn_today.HoverFontColor = System.Drawing.Color.Black;
            this.btn_today.ImageContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btn_today.IsSelectd = false;
            this.btn_today.LoadingGif = null;
            ((System.Windows.Forms.Control)this.btn_today).Location = new System.Drawing.Point(771, 40);
            ((System.Windows.Forms.Control)this.btn_today).Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            ((System.Windows.Forms.Control)this.btn_today).Name = "btn_today";
            this.btn_today.Radius = 0;
            this.btn_today.SelectBoderLineColor = System.Drawing.Color.Empty;
            this.btn_today.SelectFontColor = System.Drawing.Color.Black;
            ((System.Windows.Forms.Control)this.btn_today).Size = new System.Drawing.Size(53, 27);
            ((System.Windows.Forms.Control)this.btn_today).TabIndex = 10;
            this.btn_today.TextContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btn_today.TextFont = new System.Drawing.Font("微软雅黑", 9.5F, System.Drawing.FontStyle.Bold);
            this.btn_today.TextHorizonAlign = 1;
            this.btn_today.TextIcon = null;
            this.btn_today.TextVerticalAlign = 1;
            this.btn_today.TooTtipString = "";
            ((System.Windows.Forms.Control)this.btn_today).Click += new System.EventHandler(this.btn_today_Click);
            // 
            // ucCalendar2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btn_today);
            this.Controls.Add(this.btnFold);
            this.Controls.Add(this.btnNextMonth);
            this.Controls.Add(this.btnPreMonth);
            this.Controls.Add(this.lblYearMonth);
            this.Controls.Add(this.pnlCalenderSmall);
            this.Controls.Add(this.pnlCalenderBig);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ucCalendar2";
            this.Size = new System.Drawing.Size(1352, 742);
            this.Load += new System.EventHandler(this.ucCalendar2_Load);
            this.SizeChanged += new System.EventHandler(this.ucCalendar2_SizeChanged);
            this.pnlCalenderSmall.ResumeLayout(false);
            this.pnlCalenderSmall.PerformLayout();
            this.pnlCalenderBig.ResumeLayout(false);
            this.pnlCalenderBig.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private YxFudao_PC.ComponentV2.Common.BaseButton2 btnNextMonth;
        private YxFudao_PC.ComponentV2.Common.BaseButton2 btnPreMonth;
        private System.Windows.Forms.Label lblYearMonth;
        private YxFudao_PC.ComponentV2.Common.BaseButton2 btnFold;
        private System.Windows.Forms.Panel pnlCalenderSmall;
        private System.Windows.Forms.Label lblCalenderSmallDate;
        private System.Windows.Forms.Panel pnlCalenderBig;
        private System.Windows.Forms.Label lblCalendarBigWeekDay;
        private System.Windows.Forms.Label lblCalendarBigDay;
        private YxFudao_PC.ComponentV2.Common.BaseButton2 btn_today;
    }
}
