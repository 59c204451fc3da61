namespace YxFudao_PC.ComponentV2.Playback
{
    partial class ucPlayBack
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
            this.lblGoto = new System.Windows.Forms.Label();
            this.txtPageNumber = new System.Windows.Forms.TextBox();
            this.lblpage = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.lblTotal = new System.Windows.Forms.Label();
            this.pnlSubject = new System.Windows.Forms.Panel();
            this.btnChinese = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.btnEnglish = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.btnMath = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.btnGeography = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.btnPhysics = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.btnHistory = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.btnChemistry = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.btnPolitics = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.btnBiology = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.pageSelecter = new YxFudao_PC.ComponentV2.Playback.BasePageSelecter2();
            this.tabClassStyle = new YxFudao_PC.ComponentV2.Common.BaseTabHeader();
            this.ucPlayBackList = new YxFudao_PC.ComponentV2.Playback.ucPlayBackList();
            this.pnlBottom.SuspendLayout();
            this.pnlSubject.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGoto
            // 
            this.lblGoto.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblGoto.AutoSize = true;
            this.lblGoto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGoto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblGoto.Location = new System.Drawing.Point(686, 17);
            this.lblGoto.Name = "lblGoto";
            this.lblGoto.Size = new System.Drawing.Size(29, 12);
            this.lblGoto.TabIndex = 12;
            this.lblGoto.Text = "前往";
            this.lblGoto.Click += new System.EventHandler(this.lblGoto_Click);
            // 
            // txtPageNumber
            // 
            this.txtPageNumber.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.txtPageNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPageNumber.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.txtPageNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.txtPageNumber.Location = new System.Drawing.Point(721, 13);
            this.txtPageNumber.Name = "txtPageNumber";
            this.txtPageNumber.Size = new System.Drawing.Size(70, 23);
            this.txtPageNumber.TabIndex = 13;
            this.txtPageNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPageNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPageNumber_KeyDown);
            // 
            // lblpage
            // 
            this.lblpage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblpage.AutoSize = true;
            this.lblpage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblpage.Location = new System.Drawing.Point(797, 17);
            this.lblpage.Name = "lblpage";
            this.lblpage.Size = new System.Drawing.Size(17, 12);
            this.lblpage.TabIndex = 14;
            this.lblpage.Text = "页";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBottom.Controls.Add(this.lblTotal);
            this.pnlBottom.Controls.Add(this.pageSelecter);
            this.pnlBottom.Controls.Add(this.lblpage);
            this.pnlBottom.Controls.Add(this.txtPageNumber);
            this.pnlBottom.Controls.Add(this.lblGoto);
            this.pnlBottom.Location = new System.Drawing.Point(0, 393);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(955, 47);
            this.pnlBottom.TabIndex = 15;
            this.pnlBottom.SizeChanged += new System.EventHandler(this.pageSelecter_SizeChanged);
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblTotal.AutoSize = true;
            this.lblTotal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblTotal.Location = new System.Drawing.Point(153, 17);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(107, 12);
            this.lblTotal.TabIndex = 15;
            this.lblTotal.Text = "共有视频回放   部";
            // 
            // pnlSubject
            // 
            this.pnlSubject.Controls.Add(this.btnChinese);
            this.pnlSubject.Controls.Add(this.btnEnglish);
            this.pnlSubject.Controls.Add(this.btnMath);
            this.pnlSubject.Controls.Add(this.btnGeography);
            this.pnlSubject.Controls.Add(this.btnPhysics);
            this.pnlSubject.Controls.Add(this.btnHistory);
            this.pnlSubject.Controls.Add(this.btnChemistry);
            this.pnlSubject.Controls.Add(this.btnPolitics);
            this.pnlSubject.Controls.Add(this.btnBiology);
            this.pnlSubject.Location = new System.Drawing.Point(21, 52);
            this.pnlSubject.Name = "pnlSubject";
            this.pnlSubject.Size = new System.Drawing.Size(943, 37);
            this.pnlSubject.TabIndex = 25;
            // 
            // btnChinese
            // 
            this.btnChinese.ButtonText = "语文";
            this.btnChinese.Enable = true;
            this.btnChinese.FillBackColor = System.Drawing.Color.LightGray;
            this.btnChinese.FillDisableColor = System.Drawing.Color.LightGray;
            this.btnChinese.FillFocusColor = System.Drawing.Color.Tomato;
            this.btnChinese.FillSelectColor = System.Drawing.Color.Tomato;
            this.btnChinese.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChinese.FontColor = System.Drawing.Color.White;
            this.btnChinese.HoverFontColor = System.Drawing.Color.Black;
            this.btnChinese.ImageContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnChinese.IsSelectd = false;
            this.btnChinese.LoadingGif = null;
            this.btnChinese.Location = new System.Drawing.Point(4, 3);
            this.btnChinese.Name = "btnChinese";
            this.btnChinese.Radius = 25;
            this.btnChinese.SelectFontColor = System.Drawing.Color.White;
            this.btnChinese.Size = new System.Drawing.Size(100, 30);
            this.btnChinese.TabIndex = 16;
            this.btnChinese.Tag = "1";
            this.btnChinese.TextContentSize = new System.Drawing.Rectangle(0, 2, 100, 25);
            this.btnChinese.TextFont = new System.Drawing.Font("微软雅黑", 11F);
            this.btnChinese.TextHorizonAlign = System.Drawing.StringAlignment.Far;
            this.btnChinese.TextIcon = null;
            this.btnChinese.TextVerticalAlign = System.Drawing.StringAlignment.Far;
            this.btnChinese.TooTtipString = "";
            this.btnChinese.Click += new System.EventHandler(this.btnChinese_Click);
            // 
            // btnEnglish
            // 
            this.btnEnglish.ButtonText = "英语";
            this.btnEnglish.Enable = true;
            this.btnEnglish.FillBackColor = System.Drawing.Color.LightGray;
            this.btnEnglish.FillDisableColor = System.Drawing.Color.LightGray;
            this.btnEnglish.FillFocusColor = System.Drawing.Color.Tomato;
            this.btnEnglish.FillSelectColor = System.Drawing.Color.Tomato;
            this.btnEnglish.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnEnglish.FontColor = System.Drawing.Color.White;
            this.btnEnglish.HoverFontColor = System.Drawing.Color.Black;
            this.btnEnglish.ImageContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnEnglish.IsSelectd = false;
            this.btnEnglish.LoadingGif = null;
            this.btnEnglish.Location = new System.Drawing.Point(211, 3);
            this.btnEnglish.Name = "btnEnglish";
            this.btnEnglish.Radius = 25;
            this.btnEnglish.SelectFontColor = System.Drawing.Color.White;
            this.btnEnglish.Size = new System.Drawing.Size(100, 30);
            this.btnEnglish.TabIndex = 18;
            this.btnEnglish.Tag = "3";
            this.btnEnglish.TextContentSize = new System.Drawing.Rectangle(0, 2, 100, 25);
            this.btnEnglish.TextFont = new System.Drawing.Font("微软雅黑", 11F);
            this.btnEnglish.TextHorizonAlign = System.Drawing.StringAlignment.Far;
            this.btnEnglish.TextIcon = null;
            this.btnEnglish.TextVerticalAlign = System.Drawing.StringAlignment.Far;
            this.btnEnglish.TooTtipString = "";
            this.btnEnglish.Click += new System.EventHandler(this.btnChinese_Click);
            // 
            // btnMath
            // 
            this.btnMath.ButtonText = "数学";
            this.btnMath.Enable = true;
            this.btnMath.FillBackColor = System.Drawing.Color.LightGray;
            this.btnMath.FillDisableColor = System.Drawing.Color.LightGray;
            this.btnMath.FillFocusColor = System.Drawing.Color.Tomato;
            this.btnMath.FillSelectColor = System.Drawing.Color.Tomato;
            this.btnMath.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMath.FontColor = System.Drawing.Color.White;
            this.btnMath.HoverFontColor = System.Drawing.Color.Black;
            this.btnMath.ImageContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnMath.IsSelectd = false;
            this.btnMath.LoadingGif = null;
            this.btnMath.Location = new System.Drawing.Point(107, 3);
            this.btnMath.Name = "btnMath";
            this.btnMath.Radius = 25;
            this.btnMath.SelectFontColor = System.Drawing.Color.White;
            this.btnMath.Size = new System.Drawing.Size(100, 30);
            this.btnMath.TabIndex = 17;
            this.btnMath.Tag = "2";
            this.btnMath.TextContentSize = new System.Drawing.Rectangle(0, 2, 100, 25);
            this.btnMath.TextFont = new System.Drawing.Font("微软雅黑", 11F);
            this.btnMath.TextHorizonAlign = System.Drawing.StringAlignment.Far;
            this.btnMath.TextIcon = null;
            this.btnMath.TextVerticalAlign = System.Drawing.StringAlignment.Far;
            this.btnMath.TooTtipString = "";
            this.btnMath.Click += new System.EventHandler(this.btnChinese_Click);
            // 
            // btnGeography
            // 
            this.btnGeography.ButtonText = "地理";
            this.btnGeography.Enable = true;
            this.btnGeography.FillBackColor = System.Drawing.Color.LightGray;
            this.btnGeography.FillDisableColor = System.Drawing.Color.LightGray;
            this.btnGeography.FillFocusColor = System.Drawing.Color.Tomato;
            this.btnGeography.FillSelectColor = System.Drawing.Color.Tomato;
            this.btnGeography.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGeography.FontColor = System.Drawing.Color.White;
            this.btnGeography.HoverFontColor = System.Drawing.Color.Black;
            this.btnGeography.ImageContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnGeography.IsSelectd = false;
            this.btnGeography.LoadingGif = null;
            this.btnGeography.Location = new System.Drawing.Point(833, 3);
            this.btnGeography.Name = "btnGeography";
            this.btnGeography.Radius = 25;
            this.btnGeography.SelectFontColor = System.Drawing.Color.White;
            this.btnGeography.Size = new System.Drawing.Size(100, 30);
            this.btnGeography.TabIndex = 24;
            this.btnGeography.Tag = "9";
            this.btnGeography.TextContentSize = new System.Drawing.Rectangle(0, 2, 100, 25);
            this.btnGeography.TextFont = new System.Drawing.Font("微软雅黑", 11F);
            this.btnGeography.TextHorizonAlign = System.Drawing.StringAlignment.Far;
            this.btnGeography.TextIcon = null;
            this.btnGeography.TextVerticalAlign = System.Drawing.StringAlignment.Far;
            this.btnGeography.TooTtipString = "";
            this.btnGeography.Click += new System.EventHandler(this.btnChinese_Click);
            // 
            // btnPhysics
            // 
            this.btnPhysics.ButtonText = "物理";
            this.btnPhysics.Enable = true;
            this.btnPhysics.FillBackColor = System.Drawing.Color.LightGray;
            this.btnPhysics.FillDisableColor = System.Drawing.Color.LightGray;
            this.btnPhysics.FillFocusColor = System.Drawing.Color.Tomato;
            this.btnPhysics.FillSelectColor = System.Drawing.Color.Tomato;
            this.btnPhysics.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPhysics.FontColor = System.Drawing.Color.White;
            this.btnPhysics.HoverFontColor = System.Drawing.Color.Black;
            this.btnPhysics.ImageContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnPhysics.IsSelectd = false;
            this.btnPhysics.LoadingGif = null;
            this.btnPhysics.Location = new System.Drawing.Point(315, 3);
            this.btnPhysics.Name = "btnPhysics";
            this.btnPhysics.Radius = 25;
            this.btnPhysics.SelectFontColor = System.Drawing.Color.White;
            this.btnPhysics.Size = new System.Drawing.Size(100, 30);
            this.btnPhysics.TabIndex = 19;
            this.btnPhysics.Tag = "4";
            this.btnPhysics.TextContentSize = new System.Drawing.Rectangle(0, 2, 100, 25);
            this.btnPhysics.TextFont = new System.Drawing.Font("微软雅黑", 11F);
            this.btnPhysics.TextHorizonAlign = System.Drawing.StringAlignment.Far;
            this.btnPhysics.TextIcon = null;
            this.btnPhysics.TextVerticalAlign = System.Drawing.StringAlignment.Far;
            this.btnPhysics.TooTtipString = "";
            this.btnPhysics.Click += new System.EventHandler(this.btnChinese_Click);
            // 
            // btnHistory
            // 
            this.btnHistory.ButtonText = "历史";
            this.btnHistory.Enable = true;
            this.btnHistory.FillBackColor = System.Drawing.Color.LightGray;
            this.btnHistory.FillDisableColor = System.Drawing.Color.LightGray;
            this.btnHistory.FillFocusColor = System.Drawing.Color.Tomato;
            this.btnHistory.FillSelectColor = System.Drawing.Color.Tomato;
            this.btnHistory.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnHistory.FontColor = System.Drawing.Color.White;
            this.btnHistory.HoverFontColor = System.Drawing.Color.Black;
            this.btnHistory.ImageContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnHistory.IsSelectd = false;
            this.btnHistory.LoadingGif = null;
            this.btnHistory.Location = new System.Drawing.Point(730, 3);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Radius = 25;
            this.btnHistory.SelectFontColor = System.Drawing.Color.White;
            this.btnHistory.Size = new System.Drawing.Size(100, 30);
            this.btnHistory.TabIndex = 23;
            this.btnHistory.Tag = "8";
            this.btnHistory.TextContentSize = new System.Drawing.Rectangle(0, 2, 100, 25);
            this.btnHistory.TextFont = new System.Drawing.Font("微软雅黑", 11F);
            this.btnHistory.TextHorizonAlign = System.Drawing.StringAlignment.Far;
            this.btnHistory.TextIcon = null;
            this.btnHistory.TextVerticalAlign = System.Drawing.StringAlignment.Far;
            this.btnHistory.TooTtipString = "";
            this.btnHistory.Click += new System.EventHandler(this.btnChinese_Click);
            // 
            // btnChemistry
            // 
            this.btnChemistry.ButtonText = "化学";
            this.btnChemistry.Enable = true;
            this.btnChemistry.FillBackColor = System.Drawing.Color.LightGray;
            this.btnChemistry.FillDisableColor = System.Drawing.Color.LightGray;
            this.btnChemistry.FillFocusColor = System.Drawing.Color.Tomato;
            this.btnChemistry.FillSelectColor = System.Drawing.Color.Tomato;
            this.btnChemistry.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChemistry.FontColor = System.Drawing.Color.White;
            this.btnChemistry.HoverFontColor = System.Drawing.Color.Black;
            this.btnChemistry.ImageContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnChemistry.IsSelectd = false;
            this.btnChemistry.LoadingGif = null;
            this.btnChemistry.Location = new System.Drawing.Point(419, 3);
            this.btnChemistry.Name = "btnChemistry";
            this.btnChemistry.Radius = 25;
            this.btnChemistry.SelectFontColor = System.Drawing.Color.White;
            this.btnChemistry.Size = new System.Drawing.Size(100, 30);
            this.btnChemistry.TabIndex = 20;
            this.btnChemistry.Tag = "5";
            this.btnChemistry.TextContentSize = new System.Drawing.Rectangle(0, 2, 100, 25);
            this.btnChemistry.TextFont = new System.Drawing.Font("微软雅黑", 11F);
            this.btnChemistry.TextHorizonAlign = System.Drawing.StringAlignment.Far;
            this.btnChemistry.TextIcon = null;
            this.btnChemistry.TextVerticalAlign = System.Drawing.StringAlignment.Far;
            this.btnChemistry.TooTtipString = "";
            this.btnChemistry.Click += new System.EventHandler(this.btnChinese_Click);
            // 
            // btnPolitics
            // 
            this.btnPolitics.ButtonText = "政治";
            this.btnPolitics.Enable = true;
            this.btnPolitics.FillBackColor = System.Drawing.Color.LightGray;
            this.btnPolitics.FillDisableColor = System.Drawing.Color.LightGray;
            this.btnPolitics.FillFocusColor = System.Drawing.Color.Tomato;
            this.btnPolitics.FillSelectColor = System.Drawing.Color.Tomato;
            this.btnPolitics.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPolitics.FontColor = System.Drawing.Color.White;
            this.btnPolitics.HoverFontColor = System.Drawing.Color.Black;
            this.btnPolitics.ImageContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnPolitics.IsSelectd = false;
            this.btnPolitics.LoadingGif = null;
            this.btnPolitics.Location = new System.Drawing.Point(627, 3);
            this.btnPolitics.Name = "btnPolitics";
            this.btnPolitics.Radius = 25;
            this.btnPolitics.SelectFontColor = System.Drawing.Color.White;
            this.btnPolitics.Size = new System.Drawing.Size(100, 30);
            this.btnPolitics.TabIndex = 22;
            this.btnPolitics.Tag = "7";
            this.btnPolitics.TextContentSize = new System.Drawing.Rectangle(0, 2, 100, 25);
            this.btnPolitics.TextFont = new System.Drawing.Font("微软雅黑", 11F);
            this.btnPolitics.TextHorizonAlign = System.Drawing.StringAlignment.Far;
            this.btnPolitics.TextIcon = null;
            this.btnPolitics.TextVerticalAlign = System.Drawing.StringAlignment.Far;
            this.btnPolitics.TooTtipString = "";
            this.btnPolitics.Click += new System.EventHandler(this.btnChinese_Click);
            // 
            // btnBiology
            // 
            this.btnBiology.ButtonText = "生物";
            this.btnBiology.Enable = true;
            this.btnBiology.FillBackColor = System.Drawing.Color.LightGray;
            this.btnBiology.FillDisableColor = System.Drawing.Color.LightGray;
            this.btnBiology.FillFocusColor = System.Drawing.Color.Tomato;
            this.btnBiology.FillSelectColor = System.Drawing.Color.Tomato;
            this.btnBiology.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBiology.FontColor = System.Drawing.Color.White;
            this.btnBiology.HoverFontColor = System.Drawing.Color.Black;
            this.btnBiology.ImageContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnBiology.IsSelectd = false;
            this.btnBiology.LoadingGif = null;
            this.btnBiology.Location = new System.Drawing.Point(522, 3);
            this.btnBiology.Name = "btnBiology";
            this.btnBiology.Radius = 25;
            this.btnBiology.SelectFontColor = System.Drawing.Color.White;
            this.btnBiology.Size = new System.Drawing.Size(100, 30);
            this.btnBiology.TabIndex = 21;
            this.btnBiology.Tag = "6";
            this.btnBiology.TextContentSize = new System.Drawing.Rectangle(0, 2, 100, 25);
            this.btnBiology.TextFont = new System.Drawing.Font("微软雅黑", 11F);
            this.btnBiology.TextHorizonAlign = System.Drawing.StringAlignment.Far;
            this.btnBiology.TextIcon = null;
            this.btnBiology.TextVerticalAlign = System.Drawing.StringAlignment.Far;
            this.btnBiology.TooTtipString = "";
            this.btnBiology.Click += new System.EventHandler(this.btnChinese_Click);
            // 
            // pageSelecter
            // 
            this.pageSelecter.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pageSelecter.CurrentPage = 0;
            this.pageSelecter.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pageSelecter.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.pageSelecter.HoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(44)))));
            this.pageSelecter.Location = new System.Drawing.Point(266, 5);
            this.pageSelecter.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pageSelecter.Name = "pageSelecter";
            this.pageSelecter.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(44)))));
            this.pageSelecter.Size = new System.Drawing.Size(414, 39);
            this.pageSelecter.TabIndex = 9;
            this.pageSelecter.TotalCount = 0;
            this.pageSelecter.SizeChanged += new System.EventHandler(this.pageSelecter_SizeChanged);
            // 
            // tabClassStyle
            // 
            this.tabClassStyle.AnchorStyle = (int)System.Windows.Forms.AnchorStyles.None;
            this.tabClassStyle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.tabClassStyle.FontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.tabClassStyle.HoverfontColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.tabClassStyle.InnerPadding = 60;
            this.tabClassStyle.Location = new System.Drawing.Point(25, 14);
            this.tabClassStyle.Margin = new System.Windows.Forms.Padding(5);
            this.tabClassStyle.Name = "tabClassStyle";
            this.tabClassStyle.SelectfontColor = System.Drawing.Color.Black;
            this.tabClassStyle.SelectIndex = 0;
            this.tabClassStyle.Size = new System.Drawing.Size(515, 36);
            this.tabClassStyle.TabIndex = 10;

            YxFudao_PC.ComponentV2.Common.TabItemInfo tabItemInfo1 = new YxFudao_PC.ComponentV2.Common.TabItemInfo();
            tabItemInfo1.Name = "全部";
            YxFudao_PC.ComponentV2.Common.TabItemInfo tabItemInfo2 = new YxFudao_PC.ComponentV2.Common.TabItemInfo();
            tabItemInfo2.Name = "试听课";
            YxFudao_PC.ComponentV2.Common.TabItemInfo tabItemInfo3 = new YxFudao_PC.ComponentV2.Common.TabItemInfo();
            tabItemInfo3.Name = "正式课";
            YxFudao_PC.ComponentV2.Common.TabItemInfo tabItemInfo4 = new YxFudao_PC.ComponentV2.Common.TabItemInfo();
            tabItemInfo4.Name = "答疑课";
            YxFudao_PC.ComponentV2.Common.TabItemInfo tabItemInfo5 = new YxFudao_PC.ComponentV2.Common.TabItemInfo();
            tabItemInfo5.Name = "软测课";
            this.tabClassStyle.TabItems.Add(tabItemInfo1);
            this.tabClassStyle.TabItems.Add(tabItemInfo2);
            this.tabClassStyle.TabItems.Add(tabItemInfo3);
            this.tabClassStyle.TabItems.Add(tabItemInfo4);
            this.tabClassStyle.TabItems.Add(tabItemInfo5);

            this.tabClassStyle.TabTextFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // ucPlayBackList
            // 
            this.ucPlayBackList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucPlayBackList.Location = new System.Drawing.Point(13, 95);
            this.ucPlayBackList.Name = "ucPlayBackList";
            this.ucPlayBackList.Size = new System.Drawing.Size(937, 287);
            this.ucPlayBackList.TabIndex = 8;
            // 
            // ucPlayBack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlSubject);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.tabClassStyle);
            this.Controls.Add(this.ucPlayBackList);
            this.Name = "ucPlayBack";
            this.Size = new System.Drawing.Size(955, 440);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.pnlSubject.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ucPlayBackList ucPlayBackList;
        private BasePageSelecter2 pageSelecter;
        private YxFudao_PC.ComponentV2.Common.BaseTabHeader tabClassStyle;
        private System.Windows.Forms.Label lblGoto;
        private System.Windows.Forms.TextBox txtPageNumber;
        private System.Windows.Forms.Label lblpage;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Label lblTotal;
        private Common.BaseButton2 btnChinese;
        private Common.BaseButton2 btnMath;
        private Common.BaseButton2 btnEnglish;
        private Common.BaseButton2 btnPhysics;
        private Common.BaseButton2 btnChemistry;
        private Common.BaseButton2 btnBiology;
        private Common.BaseButton2 btnPolitics;
        private Common.BaseButton2 btnHistory;
        private Common.BaseButton2 btnGeography;
        private System.Windows.Forms.Panel pnlSubject;
    }
}
