namespace CaldeTix.Component.DrawBoardTools
{
    partial class DrawBoardToolForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrawBoardToolForm));
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.generalBubleCtrl1 = new CaldeTix.Component.Guide.GeneralBubleCtrl();
            this.ucMC_Lou = new ucMediaControl();
            this.ucMC_Mic = new ucMediaControl();
            this.ucAnswerClicker = new CaldeTix.Component.AnswerClicker.ucAnswerClicker();
            this.ucSocreIndex = new CaldeTix.Component.Score.ucSocreIndex();
            this.ucNextPage1 = new CaldeTix.Component.Resource.ucNextPage2();
            this.ucToolStudentThumbsup1 = new ucToolStudentThumbsup();
            this.ucToolTeacherThumbsup1 = new ucToolTeacherThumbsup();
            this.ucToolConvenientGraphics1 = new ucToolConvenientGraphics();
            this.ucToolRubberBoard1 = new ucToolRubberBoard();
            this.ucToolPenBoard1 = new ucToolPenBoard();
            this.ucToolBlackBoard1 = new ucToolBlackBoard();
            this.ucToolStrip1 = new ucToolStrip();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // picLoading
            // 
            this.picLoading.Image = global::CaldeTix.Properties.Resources.loading21;
            this.picLoading.Location = new System.Drawing.Point(459, 280);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(37, 36);
            this.picLoading.TabIndex = 10;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // generalBubleCtrl1
            // 
            this.generalBubleCtrl1.BackColor = System.Drawing.Color.Transparent;
            this.generalBubleCtrl1.BubbleColor = System.Drawing.Color.FromArgb(32, 151, 255);
            this.generalBubleCtrl1.Location = new System.Drawing.Point(691, 92);
            this.generalBubleCtrl1.Name = "generalBubleCtrl1";
            this.generalBubleCtrl1.Radius = 6;
            this.generalBubleCtrl1.ShowCloseBtn = false;
            this.generalBubleCtrl1.Size = new System.Drawing.Size(227, 63);
            this.generalBubleCtrl1.TabIndex = 11;
            this.generalBubleCtrl1.TitleText = "所有的工具都在这了哦~";
            this.generalBubleCtrl1.TriangleDistance = 15;
            this.generalBubleCtrl1.TrianglePathDirection = default(TalveLix.Component.TrianglePathDirectionType);
            this.generalBubleCtrl1.TriangleShow = true;
            this.generalBubleCtrl1.TriangleSize = new System.Drawing.Size(16, 8);
            this.generalBubleCtrl1.Visible = false;
            // 
            // ucMC_Lou
            // 
            this.ucMC_Lou.FrameColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.ucMC_Lou.FrameSize = 1;
            this.ucMC_Lou.Location = new System.Drawing.Point(602, 13);
            this.ucMC_Lou.Margin = new System.Windows.Forms.Padding(4);
            this.ucMC_Lou.Name = "ucMC_Lou";
            this.ucMC_Lou.Radius = 2;
            this.ucMC_Lou.Size = new System.Drawing.Size(224, 72);
            this.ucMC_Lou.TabIndex = 9;
            this.ucMC_Lou.UCBackColor = System.Drawing.Color.White;
            // 
            // ucMC_Mic
            // 
            this.ucMC_Mic.FrameColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.ucMC_Mic.FrameSize = 1;
            this.ucMC_Mic.Location = new System.Drawing.Point(621, 129);
            this.ucMC_Mic.Margin = new System.Windows.Forms.Padding(4);
            this.ucMC_Mic.Name = "ucMC_Mic";
            this.ucMC_Mic.Radius = 2;
            this.ucMC_Mic.Size = new System.Drawing.Size(224, 72);
            this.ucMC_Mic.TabIndex = 9;
            this.ucMC_Mic.UCBackColor = System.Drawing.Color.White;
            // 
            // ucAnswerClicker
            // 
            this.ucAnswerClicker.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ucAnswerClicker.Location = new System.Drawing.Point(909, 608);
            this.ucAnswerClicker.Margin = new System.Windows.Forms.Padding(4);
            this.ucAnswerClicker.Name = "ucAnswerClicker";
            this.ucAnswerClicker.Size = new System.Drawing.Size(85, 38);
            this.ucAnswerClicker.TabIndex = 8;
            this.ucAnswerClicker.Visible = false;
            // 
            // ucSocreIndex
            // 
            this.ucSocreIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ucSocreIndex.BackColor = System.Drawing.Color.FromArgb(234, 244, 255);
            this.ucSocreIndex.IsScored = false;
            this.ucSocreIndex.Location = new System.Drawing.Point(954, 653);
            this.ucSocreIndex.Margin = new System.Windows.Forms.Padding(4);
            this.ucSocreIndex.Name = "ucSocreIndex";
            this.ucSocreIndex.PageIndex = 1;
            this.ucSocreIndex.Size = new System.Drawing.Size(40, 40);
            this.ucSocreIndex.TabIndex = 1;
            this.ucSocreIndex.Visible = false;
            // 
            // ucNextPage1
            // 
            this.ucNextPage1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ucNextPage1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ucNextPage1.CourseLength = 0;
            this.ucNextPage1.CoursePoint = new System.Drawing.Point(156, 17);
            this.ucNextPage1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucNextPage1.Location = new System.Drawing.Point(758, 35);
            this.ucNextPage1.Margin = new System.Windows.Forms.Padding(4);
            this.ucNextPage1.Name = "ucNextPage1";
            this.ucNextPage1.Radius = 4;
            this.ucNextPage1.Size = new System.Drawing.Size(227, 68);
            this.ucNextPage1.TabIndex = 7;
            this.ucNextPage1.Visible = false;
            this.ucNextPage1.VisibleChanged += new System.EventHandler(this.ucNextPage1_VisibleChanged);
            // 
            // ucToolStudentThumbsup1
            // 
            this.ucToolStudentThumbsup1.BackColor = System.Drawing.Color.FromArgb(78, 78, 78);
            this.ucToolStudentThumbsup1.FrameColor = System.Drawing.Color.Transparent;
            this.ucToolStudentThumbsup1.FrameSize = 1;
            this.ucToolStudentThumbsup1.Location = new System.Drawing.Point(614, 240);
            this.ucToolStudentThumbsup1.Margin = new System.Windows.Forms.Padding(4);
            this.ucToolStudentThumbsup1.Name = "ucToolStudentThumbsup1";
            this.ucToolStudentThumbsup1.Radius = 2;
            this.ucToolStudentThumbsup1.Size = new System.Drawing.Size(230, 275);
            this.ucToolStudentThumbsup1.TabIndex = 6;
            this.ucToolStudentThumbsup1.UCBackColor = System.Drawing.Color.White;
            // 
            // ucToolTeacherThumbsup1
            // 
            this.ucToolTeacherThumbsup1.BackColor = System.Drawing.Color.FromArgb(78, 78, 78);
            this.ucToolTeacherThumbsup1.FrameColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.ucToolTeacherThumbsup1.FrameSize = 1;
            this.ucToolTeacherThumbsup1.Location = new System.Drawing.Point(493, 371);
            this.ucToolTeacherThumbsup1.Margin = new System.Windows.Forms.Padding(4);
            this.ucToolTeacherThumbsup1.Name = "ucToolTeacherThumbsup1";
            this.ucToolTeacherThumbsup1.Radius = 2;
            this.ucToolTeacherThumbsup1.Size = new System.Drawing.Size(340, 275);
            this.ucToolTeacherThumbsup1.TabIndex = 5;
            this.ucToolTeacherThumbsup1.UCBackColor = System.Drawing.Color.White;
            // 
            // ucToolConvenientGraphics1
            // 
            this.ucToolConvenientGraphics1.FrameColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.ucToolConvenientGraphics1.FrameSize = 1;
            this.ucToolConvenientGraphics1.Location = new System.Drawing.Point(314, 50);
            this.ucToolConvenientGraphics1.Margin = new System.Windows.Forms.Padding(4);
            this.ucToolConvenientGraphics1.Name = "ucToolConvenientGraphics1";
            this.ucToolConvenientGraphics1.Radius = 2;
            this.ucToolConvenientGraphics1.Size = new System.Drawing.Size(216, 132);
            this.ucToolConvenientGraphics1.TabIndex = 4;
            this.ucToolConvenientGraphics1.UCBackColor = System.Drawing.Color.White;
            // 
            // ucToolRubberBoard1
            // 
            this.ucToolRubberBoard1.FrameColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.ucToolRubberBoard1.FrameSize = 1;
            this.ucToolRubberBoard1.Location = new System.Drawing.Point(126, 371);
            this.ucToolRubberBoard1.Margin = new System.Windows.Forms.Padding(4);
            this.ucToolRubberBoard1.Name = "ucToolRubberBoard1";
            this.ucToolRubberBoard1.Radius = 2;
            this.ucToolRubberBoard1.Size = new System.Drawing.Size(200, 81);
            this.ucToolRubberBoard1.TabIndex = 3;
            this.ucToolRubberBoard1.UCBackColor = System.Drawing.Color.White;
            // 
            // ucToolPenBoard1
            // 
            this.ucToolPenBoard1.FrameColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.ucToolPenBoard1.FrameSize = 1;
            this.ucToolPenBoard1.Location = new System.Drawing.Point(156, 240);
            this.ucToolPenBoard1.Margin = new System.Windows.Forms.Padding(4);
            this.ucToolPenBoard1.Name = "ucToolPenBoard1";
            this.ucToolPenBoard1.Radius = 2;
            this.ucToolPenBoard1.Size = new System.Drawing.Size(194, 100);
            this.ucToolPenBoard1.TabIndex = 2;
            this.ucToolPenBoard1.UCBackColor = System.Drawing.Color.White;
            // 
            // ucToolBlackBoard1
            // 
            this.ucToolBlackBoard1.FrameColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.ucToolBlackBoard1.FrameSize = 1;
            this.ucToolBlackBoard1.Location = new System.Drawing.Point(156, 110);
            this.ucToolBlackBoard1.Margin = new System.Windows.Forms.Padding(4);
            this.ucToolBlackBoard1.Name = "ucToolBlackBoard1";
            this.ucToolBlackBoard1.Radius = 2;
            this.ucToolBlackBoard1.Size = new System.Drawing.Size(96, 82);
            this.ucToolBlackBoard1.TabIndex = 1;
            this.ucToolBlackBoard1.UCBackColor = System.Drawing.Color.White;
            // 
            // ucToolStrip1
            // 
            this.ucToolStrip1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ucToolStrip1.FrameColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.ucToolStrip1.FrameSize = 1;
            this.ucToolStrip1.Location = new System.Drawing.Point(3, 176);
            this.ucToolStrip1.Margin = new System.Windows.Forms.Padding(0);
            this.ucToolStrip1.Name = "ucToolStrip1";
            this.ucToolStrip1.Radius = 8;
            this.ucToolStrip1.Size = new System.Drawing.Size(60, 366);
            this.ucToolStrip1.TabIndex = 0;
            this.ucToolStrip1.UCBackColor = System.Drawing.Color.White;
            // 
            // DrawBoardToolForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1024, 720);
            this.Controls.Add(this.generalBubleCtrl1);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.ucMC_Lou);
            this.Controls.Add(this.ucMC_Mic);
            this.Controls.Add(this.ucAnswerClicker);
            this.Controls.Add(this.ucSocreIndex);
            this.Controls.Add(this.ucNextPage1);
            this.Controls.Add(this.ucToolStudentThumbsup1);
            this.Controls.Add(this.ucToolTeacherThumbsup1);
            this.Controls.Add(this.ucToolConvenientGraphics1);
            this.Controls.Add(this.ucToolRubberBoard1);
            this.Controls.Add(this.ucToolPenBoard1);
            this.Controls.Add(this.ucToolBlackBoard1);
            this.Controls.Add(this.ucToolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DrawBoardToolForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "好分数辅导";
            this.TransparencyKey = System.Drawing.Color.WhiteSmoke;
            this.Load += new System.EventHandler(this.DrawBoardToolForm_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DrawBoardToolForm_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ucToolStrip ucToolStrip1;
        private ucToolBlackBoard ucToolBlackBoard1;
        private ucToolPenBoard ucToolPenBoard1;
        private ucToolRubberBoard ucToolRubberBoard1;
        private ucToolConvenientGraphics ucToolConvenientGraphics1;
        private CaldeTix.Component.Score.ucSocreIndex ucSocreIndex;
        private ucToolTeacherThumbsup ucToolTeacherThumbsup1;
        private ucToolStudentThumbsup ucToolStudentThumbsup1;
        private CaldeTix.Component.Resource.ucNextPage2 ucNextPage1;
        private CaldeTix.Component.AnswerClicker.ucAnswerClicker ucAnswerClicker;
        private ucMediaControl ucMC_Mic;
        private ucMediaControl ucMC_Lou;
        private System.Windows.Forms.PictureBox picLoading;
        private CaldeTix.Component.Guide.GeneralBubleCtrl generalBubleCtrl1;
    }
}
