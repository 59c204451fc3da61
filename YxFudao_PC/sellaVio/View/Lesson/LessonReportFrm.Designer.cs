namespace sellaVio.View.Lesson
{
    using YxFudao_PC.View.Lesson;

    partial class LessonReportFrm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LessonReportFrm));
            this.skinLine1 = new CCWin.SkinControl.SkinLine();
            this.flp_Panelbody = new System.Windows.Forms.FlowLayoutPanel();
            this.CurCourseKnowledgePanel = new CCWin.SkinControl.SkinPanel();
            this.flp_CurCourseKnowledge = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_info = new System.Windows.Forms.Label();
            this.skinLabel4 = new CCWin.SkinControl.SkinLabel();
            this.CurCourseAssessmentPanel = new CCWin.SkinControl.SkinPanel();
            this.skinLabel6 = new CCWin.SkinControl.SkinLabel();
            this.NextCourseKnowledgePanel = new CCWin.SkinControl.SkinPanel();
            this.flp_NextCourseKnowledge = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.skinLabel7 = new CCWin.SkinControl.SkinLabel();
            this.LearningBehaviorPanel = new CCWin.SkinControl.SkinPanel();
            this.skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.KnowledgePointPanel = new CCWin.SkinControl.SkinPanel();
            this.flp_Knowledge = new System.Windows.Forms.FlowLayoutPanel();
            this.skinLabel2 = new CCWin.SkinControl.SkinLabel();
            this.LessonComprehensivePanel = new CCWin.SkinControl.SkinPanel();
            this.skinLabel3 = new CCWin.SkinControl.SkinLabel();
            this.SuggestionPanel = new System.Windows.Forms.Panel();
            this.skinGroupBox1 = new CCWin.SkinControl.SkinGroupBox();
            this.skinLabel5 = new CCWin.SkinControl.SkinLabel();
            this.tb_suggestion = new System.Windows.Forms.TextBox();
            this.lbl_Suggestion = new CCWin.SkinControl.SkinLabel();
            this.NextCourseTimePanel = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbl_NextCourseTime = new CCWin.SkinControl.SkinLabel();
            this.skinPanel5 = new System.Windows.Forms.Panel();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.btn_Submit = new System.Windows.Forms.Button();
            this.comprehensionAcceptanceComp = new StarEvaluateComp();
            this.positiveDegreeComp = new StarEvaluateComp();
            this.skillCtrl = new StarEvaluateComp();
            this.habitatCtrl = new StarEvaluateComp();
            this.abilityCtrl = new StarEvaluateComp();
            this.motivationCtrl = new StarEvaluateComp();
            this.starEvaluateComp1 = new StarEvaluateComp();
            this.chSkillCtrl = new StarEvaluateComp();
            this.chThoughtCtrl = new StarEvaluateComp();
            this.chKnowledgeCtrl = new StarEvaluateComp();
            this.stuInfoShow = new StuInfoShow();
            this.flp_Panelbody.SuspendLayout();
            this.CurCourseKnowledgePanel.SuspendLayout();
            this.flp_CurCourseKnowledge.SuspendLayout();
            this.CurCourseAssessmentPanel.SuspendLayout();
            this.NextCourseKnowledgePanel.SuspendLayout();
            this.flp_NextCourseKnowledge.SuspendLayout();
            this.LearningBehaviorPanel.SuspendLayout();
            this.KnowledgePointPanel.SuspendLayout();
            this.flp_Knowledge.SuspendLayout();
            this.LessonComprehensivePanel.SuspendLayout();
            this.SuggestionPanel.SuspendLayout();
            this.skinGroupBox1.SuspendLayout();
            this.NextCourseTimePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.skinPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // skinLine1
            // 
            this.skinLine1.BackColor = System.Drawing.Color.FromArgb(239, 241, 244);
            this.skinLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.skinLine1.LineColor = System.Drawing.Color.FromArgb(239, 241, 244);
            this.skinLine1.LineHeight = 1;
            this.skinLine1.Location = new System.Drawing.Point(4, 106);
            this.skinLine1.Name = "skinLine1";
            this.skinLine1.Size = new System.Drawing.Size(812, 10);
            this.skinLine1.TabIndex = 1;
            // 
            // flp_Panelbody
            // 
            this.flp_Panelbody.AutoScroll = true;
            this.flp_Panelbody.Controls.Add(this.CurCourseKnowledgePanel);
            this.flp_Panelbody.Controls.Add(this.CurCourseAssessmentPanel);
            this.flp_Panelbody.Controls.Add(this.NextCourseKnowledgePanel);
            this.flp_Panelbody.Controls.Add(this.LearningBehaviorPanel);
            this.flp_Panelbody.Controls.Add(this.KnowledgePointPanel);
            this.flp_Panelbody.Controls.Add(this.LessonComprehensivePanel);
            this.flp_Panelbody.Controls.Add(this.SuggestionPanel);
            this.flp_Panelbody.Controls.Add(this.NextCourseTimePanel);
            this.flp_Panelbody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_Panelbody.Location = new System.Drawing.Point(4, 116);
            this.flp_Panelbody.Name = "flp_Panelbody";
            this.flp_Panelbody.Padding = new System.Windows.Forms.Padding(20, 20, 20, 0);
            this.flp_Panelbody.Size = new System.Drawing.Size(812, 436);
            this.flp_Panelbody.TabIndex = 2;
            // 
            // CurCourseKnowledgePanel
            // 
            this.CurCourseKnowledgePanel.BackColor = System.Drawing.Color.Transparent;
            this.CurCourseKnowledgePanel.BorderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.CurCourseKnowledgePanel.Controls.Add(this.flp_CurCourseKnowledge);
            this.CurCourseKnowledgePanel.Controls.Add(this.skinLabel4);
            this.CurCourseKnowledgePanel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.CurCourseKnowledgePanel.DownBack = null;
            this.CurCourseKnowledgePanel.Location = new System.Drawing.Point(23, 23);
            this.CurCourseKnowledgePanel.MouseBack = null;
            this.CurCourseKnowledgePanel.Name = "CurCourseKnowledgePanel";
            this.CurCourseKnowledgePanel.NormlBack = null;
            this.CurCourseKnowledgePanel.Size = new System.Drawing.Size(757, 81);
            this.CurCourseKnowledgePanel.TabIndex = 6;
            // 
            // flp_CurCourseKnowledge
            // 
            this.flp_CurCourseKnowledge.Controls.Add(this.lbl_info);
            this.flp_CurCourseKnowledge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_CurCourseKnowledge.Location = new System.Drawing.Point(100, 0);
            this.flp_CurCourseKnowledge.Name = "flp_CurCourseKnowledge";
            this.flp_CurCourseKnowledge.Padding = new System.Windows.Forms.Padding(15, 15, 0, 0);
            this.flp_CurCourseKnowledge.Size = new System.Drawing.Size(657, 81);
            this.flp_CurCourseKnowledge.TabIndex = 10;
            // 
            // lbl_info
            // 
            this.lbl_info.AutoSize = true;
            this.lbl_info.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_info.ForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.lbl_info.Location = new System.Drawing.Point(18, 15);
            this.lbl_info.Name = "lbl_info";
            this.lbl_info.Size = new System.Drawing.Size(56, 17);
            this.lbl_info.TabIndex = 7;
            this.lbl_info.Text = "学习动力";
            this.lbl_info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skinLabel4
            // 
            this.skinLabel4.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.skinLabel4.BorderColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.skinLabel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.skinLabel4.Font = new System.Drawing.Font("微软雅黑 Light", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel4.Location = new System.Drawing.Point(0, 0);
            this.skinLabel4.Name = "skinLabel4";
            this.skinLabel4.Size = new System.Drawing.Size(100, 81);
            this.skinLabel4.TabIndex = 2;
            this.skinLabel4.Text = "本节课知识点";
            this.skinLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CurCourseAssessmentPanel
            // 
            this.CurCourseAssessmentPanel.BackColor = System.Drawing.Color.Transparent;
            this.CurCourseAssessmentPanel.BorderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.CurCourseAssessmentPanel.Controls.Add(this.comprehensionAcceptanceComp);
            this.CurCourseAssessmentPanel.Controls.Add(this.positiveDegreeComp);
            this.CurCourseAssessmentPanel.Controls.Add(this.skinLabel6);
            this.CurCourseAssessmentPanel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.CurCourseAssessmentPanel.DownBack = null;
            this.CurCourseAssessmentPanel.Location = new System.Drawing.Point(23, 110);
            this.CurCourseAssessmentPanel.MouseBack = null;
            this.CurCourseAssessmentPanel.Name = "CurCourseAssessmentPanel";
            this.CurCourseAssessmentPanel.NormlBack = null;
            this.CurCourseAssessmentPanel.Size = new System.Drawing.Size(757, 49);
            this.CurCourseAssessmentPanel.TabIndex = 7;
            // 
            // skinLabel6
            // 
            this.skinLabel6.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.skinLabel6.BorderColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.skinLabel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.skinLabel6.Font = new System.Drawing.Font("微软雅黑 Light", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel6.Location = new System.Drawing.Point(0, 0);
            this.skinLabel6.Name = "skinLabel6";
            this.skinLabel6.Size = new System.Drawing.Size(100, 49);
            this.skinLabel6.TabIndex = 2;
            this.skinLabel6.Text = "本节课表现";
            this.skinLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NextCourseKnowledgePanel
            // 
            this.NextCourseKnowledgePanel.BackColor = System.Drawing.Color.Transparent;
            this.NextCourseKnowledgePanel.BorderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.NextCourseKnowledgePanel.Controls.Add(this.flp_NextCourseKnowledge);
            this.NextCourseKnowledgePanel.Controls.Add(this.skinLabel7);
            this.NextCourseKnowledgePanel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.NextCourseKnowledgePanel.DownBack = null;
            this.NextCourseKnowledgePanel.Location = new System.Drawing.Point(23, 165);
            this.NextCourseKnowledgePanel.MouseBack = null;
            this.NextCourseKnowledgePanel.Name = "NextCourseKnowledgePanel";
            this.NextCourseKnowledgePanel.NormlBack = null;
            this.NextCourseKnowledgePanel.Size = new System.Drawing.Size(757, 81);
            this.NextCourseKnowledgePanel.TabIndex = 11;
            // 
            // flp_NextCourseKnowledge
            // 
            this.flp_NextCourseKnowledge.Controls.Add(this.label1);
            this.flp_NextCourseKnowledge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_NextCourseKnowledge.Location = new System.Drawing.Point(100, 0);
            this.flp_NextCourseKnowledge.Name = "flp_NextCourseKnowledge";
            this.flp_NextCourseKnowledge.Padding = new System.Windows.Forms.Padding(15, 15, 0, 0);
            this.flp_NextCourseKnowledge.Size = new System.Drawing.Size(657, 81);
            this.flp_NextCourseKnowledge.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(106, 106, 106);
            this.label1.Location = new System.Drawing.Point(18, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 7;
            this.label1.Text = "学习动力";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // skinLabel7
            // 
            this.skinLabel7.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.skinLabel7.BorderColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.skinLabel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.skinLabel7.Font = new System.Drawing.Font("微软雅黑 Light", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel7.Location = new System.Drawing.Point(0, 0);
            this.skinLabel7.Name = "skinLabel7";
            this.skinLabel7.Size = new System.Drawing.Size(100, 81);
            this.skinLabel7.TabIndex = 2;
            this.skinLabel7.Text = "下节课知识点";
            this.skinLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LearningBehaviorPanel
            // 
            this.LearningBehaviorPanel.BackColor = System.Drawing.Color.Transparent;
            this.LearningBehaviorPanel.BorderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.LearningBehaviorPanel.Controls.Add(this.skillCtrl);
            this.LearningBehaviorPanel.Controls.Add(this.habitatCtrl);
            this.LearningBehaviorPanel.Controls.Add(this.abilityCtrl);
            this.LearningBehaviorPanel.Controls.Add(this.motivationCtrl);
            this.LearningBehaviorPanel.Controls.Add(this.skinLabel1);
            this.LearningBehaviorPanel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.LearningBehaviorPanel.DownBack = null;
            this.LearningBehaviorPanel.Location = new System.Drawing.Point(23, 252);
            this.LearningBehaviorPanel.MouseBack = null;
            this.LearningBehaviorPanel.Name = "LearningBehaviorPanel";
            this.LearningBehaviorPanel.NormlBack = null;
            this.LearningBehaviorPanel.Size = new System.Drawing.Size(757, 81);
            this.LearningBehaviorPanel.TabIndex = 2;
            // 
            // skinLabel1
            // 
            this.skinLabel1.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.skinLabel1.BorderColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.skinLabel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.skinLabel1.Font = new System.Drawing.Font("微软雅黑 Light", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel1.Location = new System.Drawing.Point(0, 0);
            this.skinLabel1.Name = "skinLabel1";
            this.skinLabel1.Size = new System.Drawing.Size(100, 81);
            this.skinLabel1.TabIndex = 2;
            this.skinLabel1.Text = "学习行为习惯";
            this.skinLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // KnowledgePointPanel
            // 
            this.KnowledgePointPanel.BackColor = System.Drawing.Color.Transparent;
            this.KnowledgePointPanel.BorderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.KnowledgePointPanel.Controls.Add(this.flp_Knowledge);
            this.KnowledgePointPanel.Controls.Add(this.skinLabel2);
            this.KnowledgePointPanel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.KnowledgePointPanel.DownBack = null;
            this.KnowledgePointPanel.Location = new System.Drawing.Point(23, 346);
            this.KnowledgePointPanel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.KnowledgePointPanel.MouseBack = null;
            this.KnowledgePointPanel.Name = "KnowledgePointPanel";
            this.KnowledgePointPanel.NormlBack = null;
            this.KnowledgePointPanel.Size = new System.Drawing.Size(757, 80);
            this.KnowledgePointPanel.TabIndex = 3;
            // 
            // flp_Knowledge
            // 
            this.flp_Knowledge.Controls.Add(this.starEvaluateComp1);
            this.flp_Knowledge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_Knowledge.Location = new System.Drawing.Point(100, 0);
            this.flp_Knowledge.Name = "flp_Knowledge";
            this.flp_Knowledge.Padding = new System.Windows.Forms.Padding(15, 5, 0, 0);
            this.flp_Knowledge.Size = new System.Drawing.Size(657, 80);
            this.flp_Knowledge.TabIndex = 9;
            // 
            // skinLabel2
            // 
            this.skinLabel2.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.skinLabel2.BorderColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.skinLabel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.skinLabel2.Font = new System.Drawing.Font("微软雅黑 Light", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel2.Location = new System.Drawing.Point(0, 0);
            this.skinLabel2.Name = "skinLabel2";
            this.skinLabel2.Size = new System.Drawing.Size(100, 80);
            this.skinLabel2.TabIndex = 2;
            this.skinLabel2.Text = "知识点掌握情况";
            this.skinLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LessonComprehensivePanel
            // 
            this.LessonComprehensivePanel.BackColor = System.Drawing.Color.Transparent;
            this.LessonComprehensivePanel.BorderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.LessonComprehensivePanel.Controls.Add(this.chSkillCtrl);
            this.LessonComprehensivePanel.Controls.Add(this.chThoughtCtrl);
            this.LessonComprehensivePanel.Controls.Add(this.chKnowledgeCtrl);
            this.LessonComprehensivePanel.Controls.Add(this.skinLabel3);
            this.LessonComprehensivePanel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.LessonComprehensivePanel.DownBack = null;
            this.LessonComprehensivePanel.Location = new System.Drawing.Point(23, 439);
            this.LessonComprehensivePanel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.LessonComprehensivePanel.MouseBack = null;
            this.LessonComprehensivePanel.Name = "LessonComprehensivePanel";
            this.LessonComprehensivePanel.NormlBack = null;
            this.LessonComprehensivePanel.Size = new System.Drawing.Size(757, 81);
            this.LessonComprehensivePanel.TabIndex = 4;
            // 
            // skinLabel3
            // 
            this.skinLabel3.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.skinLabel3.BorderColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.skinLabel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.skinLabel3.Font = new System.Drawing.Font("微软雅黑 Light", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel3.Location = new System.Drawing.Point(0, 0);
            this.skinLabel3.Name = "skinLabel3";
            this.skinLabel3.Size = new System.Drawing.Size(100, 81);
            this.skinLabel3.TabIndex = 2;
            this.skinLabel3.Text = "课堂综合表现";
            this.skinLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SuggestionPanel
            // 
            this.SuggestionPanel.BackColor = System.Drawing.Color.Transparent;
            this.SuggestionPanel.Controls.Add(this.skinGroupBox1);
            this.SuggestionPanel.Controls.Add(this.lbl_Suggestion);
            this.SuggestionPanel.Location = new System.Drawing.Point(23, 533);
            this.SuggestionPanel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.SuggestionPanel.Name = "SuggestionPanel";
            this.SuggestionPanel.Size = new System.Drawing.Size(757, 100);
            this.SuggestionPanel.TabIndex = 5;
            // 
            // skinGroupBox1
            // 
            this.skinGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.skinGroupBox1.BorderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.skinGroupBox1.Controls.Add(this.skinLabel5);
            this.skinGroupBox1.Controls.Add(this.tb_suggestion);
            this.skinGroupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.skinGroupBox1.Location = new System.Drawing.Point(3, 29);
            this.skinGroupBox1.Name = "skinGroupBox1";
            this.skinGroupBox1.RectBackColor = System.Drawing.Color.White;
            this.skinGroupBox1.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.skinGroupBox1.Size = new System.Drawing.Size(751, 61);
            this.skinGroupBox1.TabIndex = 3;
            this.skinGroupBox1.TabStop = false;
            this.skinGroupBox1.TitleBorderColor = System.Drawing.Color.Red;
            this.skinGroupBox1.TitleRectBackColor = System.Drawing.Color.White;
            this.skinGroupBox1.TitleRoundStyle = CCWin.SkinClass.RoundStyle.All;
            // 
            // skinLabel5
            // 
            this.skinLabel5.AutoSize = true;
            this.skinLabel5.BackColor = System.Drawing.Color.Transparent;
            this.skinLabel5.BorderColor = System.Drawing.Color.Transparent;
            this.skinLabel5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinLabel5.ForeColor = System.Drawing.Color.FromArgb(227, 227, 227);
            this.skinLabel5.Location = new System.Drawing.Point(691, 46);
            this.skinLabel5.Name = "skinLabel5";
            this.skinLabel5.Size = new System.Drawing.Size(41, 12);
            this.skinLabel5.TabIndex = 4;
            this.skinLabel5.Text = "限50字";
            this.skinLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_suggestion
            // 
            this.tb_suggestion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_suggestion.Location = new System.Drawing.Point(6, 11);
            this.tb_suggestion.MaxLength = 50;
            this.tb_suggestion.Multiline = true;
            this.tb_suggestion.Name = "tb_suggestion";
            this.tb_suggestion.Size = new System.Drawing.Size(739, 48);
            this.tb_suggestion.TabIndex = 0;
            // 
            // lbl_Suggestion
            // 
            this.lbl_Suggestion.AutoSize = true;
            this.lbl_Suggestion.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Suggestion.BorderColor = System.Drawing.Color.Transparent;
            this.lbl_Suggestion.Font = new System.Drawing.Font("微软雅黑 Light", 12F);
            this.lbl_Suggestion.Location = new System.Drawing.Point(9, 5);
            this.lbl_Suggestion.Name = "lbl_Suggestion";
            this.lbl_Suggestion.Size = new System.Drawing.Size(170, 21);
            this.lbl_Suggestion.TabIndex = 2;
            this.lbl_Suggestion.Text = "给学生点建议跟鼓励吧";
            this.lbl_Suggestion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NextCourseTimePanel
            // 
            this.NextCourseTimePanel.BackColor = System.Drawing.Color.Transparent;
            this.NextCourseTimePanel.Controls.Add(this.pictureBox1);
            this.NextCourseTimePanel.Controls.Add(this.lbl_NextCourseTime);
            this.NextCourseTimePanel.Location = new System.Drawing.Point(23, 646);
            this.NextCourseTimePanel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.NextCourseTimePanel.Name = "NextCourseTimePanel";
            this.NextCourseTimePanel.Size = new System.Drawing.Size(757, 55);
            this.NextCourseTimePanel.TabIndex = 6;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::YxFudao_PC.Properties.Resources.prompt_default;
            this.pictureBox1.Location = new System.Drawing.Point(13, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(12, 16);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // lbl_NextCourseTime
            // 
            this.lbl_NextCourseTime.AutoSize = true;
            this.lbl_NextCourseTime.BackColor = System.Drawing.Color.Transparent;
            this.lbl_NextCourseTime.BorderColor = System.Drawing.Color.Transparent;
            this.lbl_NextCourseTime.Font = new System.Drawing.Font("微软雅黑 Light", 9F);
            this.lbl_NextCourseTime.ForeColor = System.Drawing.Color.FromArgb(165, 177, 194);
            this.lbl_NextCourseTime.Location = new System.Drawing.Point(31, 13);
            this.lbl_NextCourseTime.Name = "lbl_NextCourseTime";
            this.lbl_NextCourseTime.Size = new System.Drawing.Size(107, 17);
            this.lbl_NextCourseTime.TabIndex = 2;
            this.lbl_NextCourseTime.Text = "下节课将于{0}上课";
            this.lbl_NextCourseTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // skinPanel5
            // 
            this.skinPanel5.BackColor = System.Drawing.Color.Transparent;
            this.skinPanel5.Controls.Add(this.btn_Cancel);
            this.skinPanel5.Controls.Add(this.btn_Submit);
            this.skinPanel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.skinPanel5.Location = new System.Drawing.Point(4, 552);
            this.skinPanel5.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.skinPanel5.Name = "skinPanel5";
            this.skinPanel5.Size = new System.Drawing.Size(812, 44);
            this.skinPanel5.TabIndex = 6;
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_Cancel.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.btn_Cancel.FlatAppearance.BorderSize = 0;
            this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Cancel.Location = new System.Drawing.Point(683, 5);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(75, 34);
            this.btn_Cancel.TabIndex = 1;
            this.btn_Cancel.Text = "取消";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Submit
            // 
            this.btn_Submit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_Submit.BackColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.btn_Submit.FlatAppearance.BorderSize = 0;
            this.btn_Submit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Submit.ForeColor = System.Drawing.Color.White;
            this.btn_Submit.Location = new System.Drawing.Point(587, 5);
            this.btn_Submit.Name = "btn_Submit";
            this.btn_Submit.Size = new System.Drawing.Size(75, 34);
            this.btn_Submit.TabIndex = 0;
            this.btn_Submit.Text = "提交";
            this.btn_Submit.UseVisualStyleBackColor = false;
            this.btn_Submit.Click += new System.EventHandler(this.btn_Submit_Click);
            // 
            // comprehensionAcceptanceComp
            // 
            this.comprehensionAcceptanceComp.BackColor = System.Drawing.Color.Transparent;
            this.comprehensionAcceptanceComp.Location = new System.Drawing.Point(424, 11);
            this.comprehensionAcceptanceComp.Name = "comprehensionAcceptanceComp";
            this.comprehensionAcceptanceComp.SeletedStar = 3;
            this.comprehensionAcceptanceComp.ShowPic = false;
            this.comprehensionAcceptanceComp.Size = new System.Drawing.Size(300, 26);
            this.comprehensionAcceptanceComp.StarNum = 5;
            this.comprehensionAcceptanceComp.TabIndex = 7;
            this.comprehensionAcceptanceComp.TextLablLen = 80;
            this.comprehensionAcceptanceComp.TitleText = "理解接受度";
            // 
            // positiveDegreeComp
            // 
            this.positiveDegreeComp.BackColor = System.Drawing.Color.Transparent;
            this.positiveDegreeComp.Location = new System.Drawing.Point(118, 11);
            this.positiveDegreeComp.Name = "positiveDegreeComp";
            this.positiveDegreeComp.SeletedStar = 3;
            this.positiveDegreeComp.ShowPic = false;
            this.positiveDegreeComp.Size = new System.Drawing.Size(300, 26);
            this.positiveDegreeComp.StarNum = 5;
            this.positiveDegreeComp.TabIndex = 5;
            this.positiveDegreeComp.TextLablLen = 80;
            this.positiveDegreeComp.TitleText = "学习积极度";
            // 
            // skillCtrl
            // 
            this.skillCtrl.BackColor = System.Drawing.Color.Transparent;
            this.skillCtrl.Location = new System.Drawing.Point(424, 42);
            this.skillCtrl.Name = "skillCtrl";
            this.skillCtrl.SeletedStar = 3;
            this.skillCtrl.ShowPic = true;
            this.skillCtrl.Size = new System.Drawing.Size(224, 26);
            this.skillCtrl.StarNum = 4;
            this.skillCtrl.TabIndex = 8;
            this.skillCtrl.TextLablLen = 71;
            this.skillCtrl.TitleText = "答题技巧";
            // 
            // habitatCtrl
            // 
            this.habitatCtrl.BackColor = System.Drawing.Color.Transparent;
            this.habitatCtrl.Location = new System.Drawing.Point(424, 11);
            this.habitatCtrl.Name = "habitatCtrl";
            this.habitatCtrl.SeletedStar = 3;
            this.habitatCtrl.ShowPic = true;
            this.habitatCtrl.Size = new System.Drawing.Size(224, 26);
            this.habitatCtrl.StarNum = 4;
            this.habitatCtrl.TabIndex = 7;
            this.habitatCtrl.TextLablLen = 71;
            this.habitatCtrl.TitleText = "学习习惯";
            // 
            // abilityCtrl
            // 
            this.abilityCtrl.BackColor = System.Drawing.Color.Transparent;
            this.abilityCtrl.Location = new System.Drawing.Point(118, 42);
            this.abilityCtrl.Name = "abilityCtrl";
            this.abilityCtrl.SeletedStar = 3;
            this.abilityCtrl.ShowPic = true;
            this.abilityCtrl.Size = new System.Drawing.Size(224, 26);
            this.abilityCtrl.StarNum = 4;
            this.abilityCtrl.TabIndex = 6;
            this.abilityCtrl.TextLablLen = 71;
            this.abilityCtrl.TitleText = "学习能力";
            // 
            // motivationCtrl
            // 
            this.motivationCtrl.BackColor = System.Drawing.Color.Transparent;
            this.motivationCtrl.Location = new System.Drawing.Point(118, 11);
            this.motivationCtrl.Name = "motivationCtrl";
            this.motivationCtrl.SeletedStar = 3;
            this.motivationCtrl.ShowPic = true;
            this.motivationCtrl.Size = new System.Drawing.Size(224, 26);
            this.motivationCtrl.StarNum = 4;
            this.motivationCtrl.TabIndex = 5;
            this.motivationCtrl.TextLablLen = 71;
            this.motivationCtrl.TitleText = "学习动力";
            // 
            // starEvaluateComp1
            // 
            this.starEvaluateComp1.BackColor = System.Drawing.Color.Transparent;
            this.starEvaluateComp1.Location = new System.Drawing.Point(18, 8);
            this.starEvaluateComp1.Name = "starEvaluateComp1";
            this.starEvaluateComp1.SeletedStar = 3;
            this.starEvaluateComp1.ShowPic = true;
            this.starEvaluateComp1.Size = new System.Drawing.Size(300, 26);
            this.starEvaluateComp1.StarNum = 4;
            this.starEvaluateComp1.TabIndex = 8;
            this.starEvaluateComp1.TextLablLen = 120;
            this.starEvaluateComp1.TitleText = "学习动力";
            // 
            // chSkillCtrl
            // 
            this.chSkillCtrl.BackColor = System.Drawing.Color.Transparent;
            this.chSkillCtrl.Location = new System.Drawing.Point(424, 11);
            this.chSkillCtrl.Name = "chSkillCtrl";
            this.chSkillCtrl.SeletedStar = 3;
            this.chSkillCtrl.ShowPic = true;
            this.chSkillCtrl.Size = new System.Drawing.Size(224, 26);
            this.chSkillCtrl.StarNum = 4;
            this.chSkillCtrl.TabIndex = 7;
            this.chSkillCtrl.TextLablLen = 71;
            this.chSkillCtrl.TitleText = "方法技巧";
            // 
            // chThoughtCtrl
            // 
            this.chThoughtCtrl.BackColor = System.Drawing.Color.Transparent;
            this.chThoughtCtrl.Location = new System.Drawing.Point(118, 42);
            this.chThoughtCtrl.Name = "chThoughtCtrl";
            this.chThoughtCtrl.SeletedStar = 3;
            this.chThoughtCtrl.ShowPic = true;
            this.chThoughtCtrl.Size = new System.Drawing.Size(224, 26);
            this.chThoughtCtrl.StarNum = 4;
            this.chThoughtCtrl.TabIndex = 6;
            this.chThoughtCtrl.TextLablLen = 71;
            this.chThoughtCtrl.TitleText = "思想层面";
            // 
            // chKnowledgeCtrl
            // 
            this.chKnowledgeCtrl.BackColor = System.Drawing.Color.Transparent;
            this.chKnowledgeCtrl.Location = new System.Drawing.Point(118, 11);
            this.chKnowledgeCtrl.Name = "chKnowledgeCtrl";
            this.chKnowledgeCtrl.SeletedStar = 3;
            this.chKnowledgeCtrl.ShowPic = true;
            this.chKnowledgeCtrl.Size = new System.Drawing.Size(224, 26);
            this.chKnowledgeCtrl.StarNum = 4;
            this.chKnowledgeCtrl.TabIndex = 5;
            this.chKnowledgeCtrl.TextLablLen = 71;
            this.chKnowledgeCtrl.TitleText = "知识层面";
            // 
            // stuInfoShow
            // 
            this.stuInfoShow.BackColor = System.Drawing.Color.White;
            this.stuInfoShow.Dock = System.Windows.Forms.DockStyle.Top;
            this.stuInfoShow.Location = new System.Drawing.Point(4, 28);
            this.stuInfoShow.Name = "stuInfoShow";
            this.stuInfoShow.Size = new System.Drawing.Size(812, 78);
            this.stuInfoShow.TabIndex = 0;
            // 
            // LessonReportFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(820, 600);
            this.ControlBox = false;
            this.Controls.Add(this.flp_Panelbody);
            this.Controls.Add(this.skinPanel5);
            this.Controls.Add(this.skinLine1);
            this.Controls.Add(this.stuInfoShow);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(820, 600);
            this.Name = "LessonReportFrm";
            this.Text = "晨光学堂-课后报告";
            this.Shown += new System.EventHandler(this.LessonReportFrm_Shown);
            this.flp_Panelbody.ResumeLayout(false);
            this.CurCourseKnowledgePanel.ResumeLayout(false);
            this.flp_CurCourseKnowledge.ResumeLayout(false);
            this.flp_CurCourseKnowledge.PerformLayout();
            this.CurCourseAssessmentPanel.ResumeLayout(false);
            this.NextCourseKnowledgePanel.ResumeLayout(false);
            this.flp_NextCourseKnowledge.ResumeLayout(false);
            this.flp_NextCourseKnowledge.PerformLayout();
            this.LearningBehaviorPanel.ResumeLayout(false);
            this.KnowledgePointPanel.ResumeLayout(false);
            this.flp_Knowledge.ResumeLayout(false);
            this.LessonComprehensivePanel.ResumeLayout(false);
            this.SuggestionPanel.ResumeLayout(false);
            this.SuggestionPanel.PerformLayout();
            this.skinGroupBox1.ResumeLayout(false);
            this.skinGroupBox1.PerformLayout();
            this.NextCourseTimePanel.ResumeLayout(false);
            this.NextCourseTimePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.skinPanel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private StuInfoShow stuInfoShow;
        private CCWin.SkinControl.SkinLine skinLine1;
        private System.Windows.Forms.FlowLayoutPanel flp_Panelbody;
        private CCWin.SkinControl.SkinPanel LearningBehaviorPanel;
        private CCWin.SkinControl.SkinLabel skinLabel1;
        private StarEvaluateComp motivationCtrl;
        private StarEvaluateComp skillCtrl;
        private StarEvaluateComp habitatCtrl;
        private StarEvaluateComp abilityCtrl;
        private CCWin.SkinControl.SkinPanel KnowledgePointPanel;
        private StarEvaluateComp starEvaluateComp1;
        private CCWin.SkinControl.SkinLabel skinLabel2;
        private System.Windows.Forms.FlowLayoutPanel flp_Knowledge;
        private CCWin.SkinControl.SkinPanel LessonComprehensivePanel;
        private StarEvaluateComp chSkillCtrl;
        private StarEvaluateComp chThoughtCtrl;
        private StarEvaluateComp chKnowledgeCtrl;
        private CCWin.SkinControl.SkinLabel skinLabel3;
        private System.Windows.Forms.Panel SuggestionPanel;
        private CCWin.SkinControl.SkinGroupBox skinGroupBox1;
        private CCWin.SkinControl.SkinLabel lbl_Suggestion;
        private System.Windows.Forms.TextBox tb_suggestion;
        private CCWin.SkinControl.SkinLabel skinLabel5;
        private System.Windows.Forms.Panel skinPanel5;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_Submit;
        private CCWin.SkinControl.SkinPanel CurCourseKnowledgePanel;
        private CCWin.SkinControl.SkinLabel skinLabel4;
        private System.Windows.Forms.FlowLayoutPanel flp_CurCourseKnowledge;
        private System.Windows.Forms.Label lbl_info;
        private CCWin.SkinControl.SkinPanel CurCourseAssessmentPanel;
        private StarEvaluateComp comprehensionAcceptanceComp;
        private StarEvaluateComp positiveDegreeComp;
        private CCWin.SkinControl.SkinLabel skinLabel6;
        private CCWin.SkinControl.SkinPanel NextCourseKnowledgePanel;
        private System.Windows.Forms.FlowLayoutPanel flp_NextCourseKnowledge;
        private System.Windows.Forms.Label label1;
        private CCWin.SkinControl.SkinLabel skinLabel7;
        private System.Windows.Forms.Panel NextCourseTimePanel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private CCWin.SkinControl.SkinLabel lbl_NextCourseTime;
    }
}
