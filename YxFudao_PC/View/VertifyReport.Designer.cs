namespace YxFudao_PC.View
{
    partial class VertifyReport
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
            this.panel_Statistical = new System.Windows.Forms.Panel();
            this.reportStatisticsControl = new YxFudao_PC.View.StatisticsControl();
            this.lbl_comeBack = new System.Windows.Forms.Label();
            this.panel_tipReport = new System.Windows.Forms.Panel();
            this.lbl_Tips = new System.Windows.Forms.Label();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel_answerDetail = new System.Windows.Forms.Panel();
            this.panel_Question = new System.Windows.Forms.Panel();
            this.QuestionPic = new System.Windows.Forms.PictureBox();
            this.panel_Detail = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnTestAgain = new CCWin.SkinControl.SkinButton();
            this.picBox_AnswerDetail = new System.Windows.Forms.PictureBox();
            this.lbl_Detail = new System.Windows.Forms.Label();
            this.panel_RightAns = new System.Windows.Forms.Panel();
            this.lbl_questionId = new System.Windows.Forms.Label();
            this.lbl_myAns = new System.Windows.Forms.Label();
            this.lbl_myAnswer = new System.Windows.Forms.Label();
            this.lbl_RightAnswer = new System.Windows.Forms.Label();
            this.lbl_rightAns = new System.Windows.Forms.Label();
            this.tb_ReportQuestionId = new System.Windows.Forms.TableLayoutPanel();
            this.panel_qid = new System.Windows.Forms.Panel();
            this.panel_Statistical.SuspendLayout();
            this.panel_tipReport.SuspendLayout();
            this.panel_answerDetail.SuspendLayout();
            this.panel_Question.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.QuestionPic)).BeginInit();
            this.panel_Detail.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_AnswerDetail)).BeginInit();
            this.panel_RightAns.SuspendLayout();
            this.panel_qid.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Statistical
            // 
            this.panel_Statistical.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Statistical.AutoScroll = true;
            this.panel_Statistical.BackColor = System.Drawing.Color.FromArgb(29, 134, 248);
            this.panel_Statistical.Controls.Add(this.reportStatisticsControl);
            this.panel_Statistical.Location = new System.Drawing.Point(0, 30);
            this.panel_Statistical.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Statistical.Name = "panel_Statistical";
            this.panel_Statistical.Size = new System.Drawing.Size(884, 216);
            this.panel_Statistical.TabIndex = 0;
            this.panel_Statistical.SizeChanged += new System.EventHandler(this.panel_Statistical_SizeChanged);
            // 
            // reportStatisticsControl
            // 
            this.reportStatisticsControl.BackColor = System.Drawing.Color.FromArgb(29, 134, 248);
            this.reportStatisticsControl.Location = new System.Drawing.Point(143, 4);
            this.reportStatisticsControl.Margin = new System.Windows.Forms.Padding(4);
            this.reportStatisticsControl.Name = "reportStatisticsControl";
            this.reportStatisticsControl.Size = new System.Drawing.Size(580, 208);
            this.reportStatisticsControl.TabIndex = 0;
            // 
            // lbl_comeBack
            // 
            this.lbl_comeBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_comeBack.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.lbl_comeBack.Image = global::YxFudao_PC.Properties.Resources.playback_icon_back;
            this.lbl_comeBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_comeBack.Location = new System.Drawing.Point(17, 6);
            this.lbl_comeBack.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.lbl_comeBack.Name = "lbl_comeBack";
            this.lbl_comeBack.Size = new System.Drawing.Size(47, 18);
            this.lbl_comeBack.TabIndex = 1;
            this.lbl_comeBack.Text = "返回";
            this.lbl_comeBack.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lbl_comeBack.Click += new System.EventHandler(this.comeBack_Click);
            this.lbl_comeBack.MouseEnter += new System.EventHandler(this.comeBack_MouseEnter);
            this.lbl_comeBack.MouseLeave += new System.EventHandler(this.comeBack_MouseLeave);
            // 
            // panel_tipReport
            // 
            this.panel_tipReport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_tipReport.Controls.Add(this.lbl_Tips);
            this.panel_tipReport.Controls.Add(this.lbl_Title);
            this.panel_tipReport.Controls.Add(this.label4);
            this.panel_tipReport.Location = new System.Drawing.Point(0, 255);
            this.panel_tipReport.Margin = new System.Windows.Forms.Padding(0);
            this.panel_tipReport.Name = "panel_tipReport";
            this.panel_tipReport.Size = new System.Drawing.Size(884, 35);
            this.panel_tipReport.TabIndex = 2;
            // 
            // lbl_Tips
            // 
            this.lbl_Tips.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Tips.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_Tips.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lbl_Tips.Location = new System.Drawing.Point(548, 6);
            this.lbl_Tips.Name = "lbl_Tips";
            this.lbl_Tips.Size = new System.Drawing.Size(327, 23);
            this.lbl_Tips.TabIndex = 2;
            this.lbl_Tips.Text = "绿色表示答对，红色表示答错，点击题号查看正确答案。";
            // 
            // lbl_Title
            // 
            this.lbl_Title.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_Title.Location = new System.Drawing.Point(28, 5);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(100, 23);
            this.lbl_Title.TabIndex = 1;
            this.lbl_Title.Text = "答题情况";
            this.lbl_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.label4.Location = new System.Drawing.Point(20, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(2, 14);
            this.label4.TabIndex = 0;
            this.label4.Text = "label4";
            // 
            // panel_answerDetail
            // 
            this.panel_answerDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_answerDetail.AutoScroll = true;
            this.panel_answerDetail.Controls.Add(this.panel_Question);
            this.panel_answerDetail.Controls.Add(this.panel_Detail);
            this.panel_answerDetail.Location = new System.Drawing.Point(3, 438);
            this.panel_answerDetail.Name = "panel_answerDetail";
            this.panel_answerDetail.Size = new System.Drawing.Size(872, 499);
            this.panel_answerDetail.TabIndex = 12;
            // 
            // panel_Question
            // 
            this.panel_Question.AutoScroll = true;
            this.panel_Question.Controls.Add(this.QuestionPic);
            this.panel_Question.Location = new System.Drawing.Point(0, -3);
            this.panel_Question.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Question.Name = "panel_Question";
            this.panel_Question.Size = new System.Drawing.Size(872, 203);
            this.panel_Question.TabIndex = 2;
            // 
            // QuestionPic
            // 
            this.QuestionPic.Location = new System.Drawing.Point(6, 3);
            this.QuestionPic.Margin = new System.Windows.Forms.Padding(0);
            this.QuestionPic.Name = "QuestionPic";
            this.QuestionPic.Size = new System.Drawing.Size(698, 194);
            this.QuestionPic.TabIndex = 9;
            this.QuestionPic.TabStop = false;
            this.QuestionPic.Tag = "false";
            // 
            // panel_Detail
            // 
            this.panel_Detail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Detail.AutoScroll = true;
            this.panel_Detail.Controls.Add(this.panel1);
            this.panel_Detail.Controls.Add(this.panel_RightAns);
            this.panel_Detail.Location = new System.Drawing.Point(0, 206);
            this.panel_Detail.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Detail.Name = "panel_Detail";
            this.panel_Detail.Size = new System.Drawing.Size(872, 261);
            this.panel_Detail.TabIndex = 3;
            this.panel_Detail.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btnTestAgain);
            this.panel1.Controls.Add(this.picBox_AnswerDetail);
            this.panel1.Controls.Add(this.lbl_Detail);
            this.panel1.Location = new System.Drawing.Point(0, 97);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(872, 177);
            this.panel1.TabIndex = 6;
            // 
            // btnTestAgain
            // 
            this.btnTestAgain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTestAgain.BackColor = System.Drawing.Color.Transparent;
            this.btnTestAgain.BaseColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btnTestAgain.BorderColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btnTestAgain.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnTestAgain.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnTestAgain.DownBack = null;
            this.btnTestAgain.FadeGlow = false;
            this.btnTestAgain.ForeColor = System.Drawing.Color.White;
            this.btnTestAgain.GlowColor = System.Drawing.Color.Transparent;
            this.btnTestAgain.InnerBorderColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btnTestAgain.IsDrawGlass = false;
            this.btnTestAgain.Location = new System.Drawing.Point(732, 130);
            this.btnTestAgain.MouseBack = null;
            this.btnTestAgain.Name = "btnTestAgain";
            this.btnTestAgain.NormlBack = null;
            this.btnTestAgain.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnTestAgain.Size = new System.Drawing.Size(120, 32);
            this.btnTestAgain.TabIndex = 9;
            this.btnTestAgain.Text = "再次测试";
            this.btnTestAgain.UseVisualStyleBackColor = false;
            this.btnTestAgain.Click += new System.EventHandler(this.btnTestAgain_Click);
            // 
            // picBox_AnswerDetail
            // 
            this.picBox_AnswerDetail.Location = new System.Drawing.Point(75, 0);
            this.picBox_AnswerDetail.Name = "picBox_AnswerDetail";
            this.picBox_AnswerDetail.Size = new System.Drawing.Size(632, 164);
            this.picBox_AnswerDetail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBox_AnswerDetail.TabIndex = 2;
            this.picBox_AnswerDetail.TabStop = false;
            // 
            // lbl_Detail
            // 
            this.lbl_Detail.AutoSize = true;
            this.lbl_Detail.Location = new System.Drawing.Point(0, 8);
            this.lbl_Detail.Name = "lbl_Detail";
            this.lbl_Detail.Size = new System.Drawing.Size(77, 12);
            this.lbl_Detail.TabIndex = 0;
            this.lbl_Detail.Text = "【题目解析】";
            // 
            // panel_RightAns
            // 
            this.panel_RightAns.BackColor = System.Drawing.Color.White;
            this.panel_RightAns.Controls.Add(this.lbl_questionId);
            this.panel_RightAns.Controls.Add(this.lbl_myAns);
            this.panel_RightAns.Controls.Add(this.lbl_myAnswer);
            this.panel_RightAns.Controls.Add(this.lbl_RightAnswer);
            this.panel_RightAns.Controls.Add(this.lbl_rightAns);
            this.panel_RightAns.Location = new System.Drawing.Point(0, 6);
            this.panel_RightAns.Margin = new System.Windows.Forms.Padding(0);
            this.panel_RightAns.Name = "panel_RightAns";
            this.panel_RightAns.Size = new System.Drawing.Size(872, 87);
            this.panel_RightAns.TabIndex = 5;
            // 
            // lbl_questionId
            // 
            this.lbl_questionId.Location = new System.Drawing.Point(9, 11);
            this.lbl_questionId.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_questionId.Name = "lbl_questionId";
            this.lbl_questionId.Size = new System.Drawing.Size(75, 18);
            this.lbl_questionId.TabIndex = 4;
            // 
            // lbl_myAns
            // 
            this.lbl_myAns.Location = new System.Drawing.Point(76, 63);
            this.lbl_myAns.Name = "lbl_myAns";
            this.lbl_myAns.Size = new System.Drawing.Size(100, 20);
            this.lbl_myAns.TabIndex = 3;
            this.lbl_myAns.Text = "A";
            this.lbl_myAns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_myAnswer
            // 
            this.lbl_myAnswer.AutoSize = true;
            this.lbl_myAnswer.Location = new System.Drawing.Point(0, 68);
            this.lbl_myAnswer.Name = "lbl_myAnswer";
            this.lbl_myAnswer.Size = new System.Drawing.Size(77, 12);
            this.lbl_myAnswer.TabIndex = 2;
            this.lbl_myAnswer.Text = "【我的答案】";
            // 
            // lbl_RightAnswer
            // 
            this.lbl_RightAnswer.AutoSize = true;
            this.lbl_RightAnswer.Location = new System.Drawing.Point(0, 39);
            this.lbl_RightAnswer.Name = "lbl_RightAnswer";
            this.lbl_RightAnswer.Size = new System.Drawing.Size(77, 12);
            this.lbl_RightAnswer.TabIndex = 0;
            this.lbl_RightAnswer.Text = "【正确答案】";
            // 
            // lbl_rightAns
            // 
            this.lbl_rightAns.Location = new System.Drawing.Point(76, 38);
            this.lbl_rightAns.Name = "lbl_rightAns";
            this.lbl_rightAns.Size = new System.Drawing.Size(106, 21);
            this.lbl_rightAns.TabIndex = 1;
            this.lbl_rightAns.Text = "D";
            this.lbl_rightAns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_ReportQuestionId
            // 
            this.tb_ReportQuestionId.ColumnCount = 10;
            this.tb_ReportQuestionId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tb_ReportQuestionId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tb_ReportQuestionId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tb_ReportQuestionId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tb_ReportQuestionId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tb_ReportQuestionId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tb_ReportQuestionId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tb_ReportQuestionId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tb_ReportQuestionId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tb_ReportQuestionId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tb_ReportQuestionId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_ReportQuestionId.Location = new System.Drawing.Point(0, 0);
            this.tb_ReportQuestionId.Margin = new System.Windows.Forms.Padding(0);
            this.tb_ReportQuestionId.Name = "tb_ReportQuestionId";
            this.tb_ReportQuestionId.RowCount = 2;
            this.tb_ReportQuestionId.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tb_ReportQuestionId.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tb_ReportQuestionId.Size = new System.Drawing.Size(878, 138);
            this.tb_ReportQuestionId.TabIndex = 1;
            this.tb_ReportQuestionId.SizeChanged += new System.EventHandler(this.tb_ReportQuestionId_SizeChanged);
            // 
            // panel_qid
            // 
            this.panel_qid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_qid.Controls.Add(this.tb_ReportQuestionId);
            this.panel_qid.Location = new System.Drawing.Point(6, 298);
            this.panel_qid.Name = "panel_qid";
            this.panel_qid.Size = new System.Drawing.Size(878, 138);
            this.panel_qid.TabIndex = 0;
            // 
            // VertifyReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(3, 0);
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel_answerDetail);
            this.Controls.Add(this.lbl_comeBack);
            this.Controls.Add(this.panel_tipReport);
            this.Controls.Add(this.panel_qid);
            this.Controls.Add(this.panel_Statistical);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "VertifyReport";
            this.Size = new System.Drawing.Size(884, 943);
            this.panel_Statistical.ResumeLayout(false);
            this.panel_tipReport.ResumeLayout(false);
            this.panel_answerDetail.ResumeLayout(false);
            this.panel_Question.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.QuestionPic)).EndInit();
            this.panel_Detail.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox_AnswerDetail)).EndInit();
            this.panel_RightAns.ResumeLayout(false);
            this.panel_RightAns.PerformLayout();
            this.panel_qid.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
