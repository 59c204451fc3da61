/*
 * Runs the teacher's after-lesson report dialog. The constructor hides every body section, and on
 * Shown the form picks a path from the lesson type on the shared LessonBLL. Type 1, a free lesson,
 * shows star ratings for behaviour, each knowledge point and overall performance. Type 2, a
 * course-plan lesson, shows the current and next lesson's knowledge points, two ratings and the
 * next start time. If the BLL has no cached report data, the setter fetches it once on a
 * BackgroundWorker and calls itself again with retry off. Submit reads the star controls and
 * suggestion box into the matching report object, posts it through TeacherFlatApi and closes with
 * DialogResult.OK on success.
 */
using sellaVio.Class.TeacherFlat;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.View;
using YxFudao_PC.View.Lesson;

namespace sellaVio.View.Lesson
{
    using AlertType = YxFudao_PC.View.AlertType;

    public partial class LessonReportFrm : CCWin.CCSkinMain
    {
        /// <summary>
        /// Lowest allowed sum of all stars in a free-lesson report. At the default of 3 stars, the
        /// seven fixed ratings add up to 21, so three knowledge points left at 3 are needed to
        /// reach 30.
        /// </summary>
        public const int Min_Evaluate_Val = 30;
        private LessonBLL _lessonBLL = null;
        /// <summary>
        /// Set on the worker thread during the one-shot fetch and read back in RunWorkerCompleted.
        /// It also holds whatever report was last displayed.
        /// </summary>
        private FreeLessonReport _curLessonReport = null;
        /// <summary>
        /// Same role as _curLessonReport, but for the course-plan path.
        /// </summary>
        private CoursePlanLessonDetail _curCoursePlanLessonDetail = null;
        public LessonReportFrm(LessonBLL lessonbll)
        {
            InitializeComponent();
            this._lessonBLL = lessonbll;
            // Removes the designer's sample star control so that only rows built from report data
            // are uploaded.
            flp_Knowledge.Controls.Clear();
            // Everything starts hidden; each lesson-type path turns on just its own sections.
            foreach (Control ctrl in flp_Panelbody.Controls)
            {
                ctrl.Visible = false;
            }
        }

        private void LessonReportFrm_Shown(object sender, EventArgs e)
        {
            // Without a BLL or lesson data the body stays empty.
            if (_lessonBLL == null || _lessonBLL.CurLessonData == null)
                return;
            stuInfoShow.SetStuInfo(_lessonBLL.CurStuBasicInfo, Global.CurrentFudaoData.stuId);
            // Any type other than 1 or 2 leaves all sections hidden.
            if (_lessonBLL.CurLessonData.type == 1)//自由课堂
            {
                SetFreeLessonReportInfo(_lessonBLL.CurFreeLessonReport);
            }
            else if (_lessonBLL.CurLessonData.type == 2)//计划课堂
            {
                SetCourseLessonReport(_lessonBLL.CurCoursePlanLesson);
            }
        }

        /// <summary>
        /// The else branch sends every non-1 type down the course-plan path. This differs from
        /// Shown, which only handles type 2 there.
        /// </summary>
        private void btn_Submit_Click(object sender, EventArgs e)
        {
            if (_lessonBLL.CurLessonData.type == 1)//自由课堂
            {
                string errmsg = "";
                if (UploadFreeLessonReport(ref errmsg))
                {
                    // The toast shows errmsg, which is empty for a fresh submission and holds the
                    // "already filled in" notice when the server reports ALREADY_EXISTS.
                    var frm = new FrmAlert(AlertType.Toast, "提交成功", errmsg, "", "");
                    frm.ShowDialog();
                    // Setting DialogResult ends the dialog when the form was opened with
                    // ShowDialog; a failed submit leaves it open for another try.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    var frm = new FrmAlert(AlertType.Yes, "提交失败", errmsg, "", "");
                    frm.ShowDialog();
                }
            }
            else//计划课程
            {
                if (SubmitCoursePlanReport())
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    var frm = new FrmAlert(AlertType.Yes, "提交失败", "提交课后报告失败", "", "");
                    frm.ShowDialog();
                }
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// A null report with retry true starts one background fetch. Its completion handler runs
        /// this method again with retry false, so a second null shows an alert instead of looping.
        /// </summary>
        private void SetFreeLessonReportInfo(FreeLessonReport report, bool retry = true)
        {
            if (report == null && retry)
            {
                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += delegate (object sender, DoWorkEventArgs args)
                {
                    _curLessonReport = _lessonBLL.GetFreeLessonReport(true);
                };
                bw.RunWorkerCompleted += delegate (object sender, RunWorkerCompletedEventArgs args)
                {
                    SetFreeLessonReportInfo(_curLessonReport, false);
                };
                // Returns at once; the sections appear later, when the worker completes.
                bw.RunWorkerAsync();
                return;
            }
            if (report != null)
            {
                _curLessonReport = report;
                //学习行为习惯
                LearningBehaviorPanel.Visible = true;
                KnowledgePointPanel.Visible = true;
                LessonComprehensivePanel.Visible = true;
                lbl_Suggestion.Text = "给学生点建议跟鼓励吧";
                SuggestionPanel.Visible = true;
                // Clearing first keeps repeated calls from duplicating rows.
                flp_Knowledge.Controls.Clear();
                foreach (KnowledgeAssessment kp in report.knowledgePoints)
                {
                    flp_Knowledge.Controls.Add(CreateKnowledgeItem(kp));
                }
                // Each row holds two 300-px items and is 40 px tall, and integer division rounds
                // up the row count. For example, 3 points gives (3+1)/2*40 = 80, 5 gives 120 and 0
                // gives 0.
                KnowledgePointPanel.Height = (flp_Knowledge.Controls.Count + 1) / 2 * 40;
                btn_Submit.Enabled = true;
            }
            else
            {
                FrmAlert frm = new FrmAlert(AlertType.Yes, "获取失败", "获取知识点失败", "", "");
                frm.ShowDialog();
                // Blocks submitting a report that would have no knowledge points.
                btn_Submit.Enabled = false;

            }

        }

        /// <summary>
        /// Builds the report and adds up every rating on the way. The minimum is checked only after
        /// everything is read and before any network call. Returns true when the server holds a
        /// report, and puts the text to show in errmsg.
        /// </summary>
        private bool UploadFreeLessonReport(ref string errmsg)
        {
            int total = 0;
            FreeLessonReport report = new FreeLessonReport();

            //学习行为习惯
            report.learningBehavior = new LearningBehaviorAssessment();
            report.learningBehavior.ability = abilityCtrl.SeletedStar;
            total += report.learningBehavior.ability;
            report.learningBehavior.skill = skillCtrl.SeletedStar;
            total += report.learningBehavior.skill;
            report.learningBehavior.motivation = motivationCtrl.SeletedStar;
            total += report.learningBehavior.motivation;
            report.learningBehavior.habitat = habitatCtrl.SeletedStar;
            total += report.learningBehavior.habitat;

            report.knowledgePoints = new List<KnowledgeAssessment>();
            foreach (Control ctrl in flp_Knowledge.Controls)
            {
                // Only controls made by CreateKnowledgeItem carry a Tag. The tagged
                // KnowledgeAssessment object gets its degree set in place and is reused in the
                // upload list.
                if (ctrl.Tag != null)
                {
                    KnowledgeAssessment kpoint = (KnowledgeAssessment)ctrl.Tag;
                    StarEvaluateComp star = ctrl as StarEvaluateComp;
                    if (star != null)
                    {
                        kpoint.degree = star.SeletedStar;
                        total += kpoint.degree;
                        report.knowledgePoints.Add(kpoint);
                    }
                }
            }
            //课堂综合表现
            report.lessonComprehensive = new LessonComprehensiveAssessment();
            report.lessonComprehensive.knowledge = chKnowledgeCtrl.SeletedStar;
            total += report.lessonComprehensive.knowledge;
            report.lessonComprehensive.skill = chSkillCtrl.SeletedStar;
            total += report.lessonComprehensive.skill;
            report.lessonComprehensive.thought = chThoughtCtrl.SeletedStar;
            total += report.lessonComprehensive.thought;

            report.suggestion = tb_suggestion.Text;

            // For example, 4 behaviour ratings at 3, 3 overall ratings at 3 and 2 points at 3
            // total 27, which is rejected before posting.
            if (total < Min_Evaluate_Val)
            {
                errmsg = string.Format("评分不能少于{0}分", Min_Evaluate_Val);
                return false;
            }
            var resu = TeacherFlatApi.PostFreeLessonReport(report, _lessonBLL.CurLessonData.lessonId);
            // A null result means the call got no response.
            if (resu == null)
            {
                errmsg = "网络或服务器异常，请稍后重试!";
                return false;
            }
            else if (resu.CurrentErrorType == ErrorCode.ALREADY_EXISTS)
            {
                errmsg = "您已经填写过课后报告了";
                return true;
            }
            else if (resu.CurrentErrorType != ErrorCode.SUCCESS)
            {
                // Other server errors return false with an empty message.
                errmsg = "";
                return false;
            }
            else
            {
                return true;
            }

        }

        /// <summary>
        /// Has no minimum-score check. Only the two ratings and the suggestion are sent, keyed by
        /// plan id and lesson id.
        /// </summary>
        private bool SubmitCoursePlanReport()
        {
            LessonReport report = new LessonReport();
            report.comprehensionAcceptance = comprehensionAcceptanceComp.SeletedStar;
            report.positiveDegree = positiveDegreeComp.SeletedStar;
            report.suggestion = tb_suggestion.Text;
            var resu = TeacherFlatApi.PostCourseLessonReport(report, _lessonBLL.CurLessonData.coursePlanId, _lessonBLL.CurLessonData.lessonId);
            if (resu != null && resu.CurrentErrorType == ErrorCode.SUCCESS)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Uses the same one-shot background retry as SetFreeLessonReportInfo, through
        /// GetCoursePlanLessonReport.
        /// </summary>
        private void SetCourseLessonReport(CoursePlanLessonDetail coursedetail, bool retry = true)
        {
            if (coursedetail == null && retry)
            {
                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += delegate (object sender, DoWorkEventArgs args)
                {
                    _curCoursePlanLessonDetail = _lessonBLL.GetCoursePlanLessonReport(true);
                };
                bw.RunWorkerCompleted += delegate (object sender, RunWorkerCompletedEventArgs args)
                {
                    SetCourseLessonReport(_curCoursePlanLessonDetail, false);
                };
                bw.RunWorkerAsync();
                return;
            }
            if (coursedetail != null)
            {
                _curCoursePlanLessonDetail = coursedetail;
                //本节课知识点
                CurCourseKnowledgePanel.Visible = true;
                flp_CurCourseKnowledge.Controls.Clear();
                foreach (KnowledgePoint kpoint in coursedetail.knowledgePoints)
                {
                    flp_CurCourseKnowledge.Controls.Add(CreateKnowledgeLableItem(kpoint));
                }
                CurCourseAssessmentPanel.Visible = true;

                //下节课知识点
                if (coursedetail.nextLesson != null)
                {
                    flp_NextCourseKnowledge.Controls.Clear();
                    foreach (KnowledgePoint kpoint in coursedetail.nextLesson.knowledgePoints)
                    {
                        flp_NextCourseKnowledge.Controls.Add(CreateKnowledgeLableItem(kpoint));
                    }
                    NextCourseKnowledgePanel.Visible = true;
                    // The DateTime(long) constructor reads startTime as ticks, which are 100-ns
                    // units since 0001-01-01.
                    DateTime dt = new DateTime(coursedetail.nextLesson.startTime);
                    lbl_NextCourseTime.Text = string.Format("下节课将于{0}上课", dt.ToString("yyyy-MM-dd HH:mm:ss"));
                    NextCourseTimePanel.Visible = true;
                }
                // Both lesson types share tb_suggestion; only the prompt above it changes.
                lbl_Suggestion.Text = "老师评语";
                SuggestionPanel.Visible = true;
                btn_Submit.Enabled = true;
            }
            else
            {
                FrmAlert frm = new FrmAlert(AlertType.Yes, "获取失败", "获取当前课节信息失败", "", "");
                frm.ShowDialog();
                btn_Submit.Enabled = false;
            }
        }

        /// <summary>
        /// Tag carries the assessment so that UploadFreeLessonReport can map each star control back
        /// to its knowledge point. The id in Name keeps control names distinct.
        /// </summary>
        private StarEvaluateComp CreateKnowledgeItem(KnowledgeAssessment kassessment)
        {
            if (kassessment == null)
            {
                return null;
            }
            return new StarEvaluateComp()
            {
                BackColor = System.Drawing.Color.Transparent,
                Location = new System.Drawing.Point(18, 8),
                Name = "starEvaluateComp" + kassessment.id,
                SeletedStar = 3,
                ShowPic = true,
                Size = new System.Drawing.Size(300, 26),
                StarNum = 4,
                TextLablLen = 120,
                TitleText = kassessment.name,
                Tag = kassessment
            };
        }

        /// <summary>
        /// Builds a read-only label for one knowledge point. A GUID in the name keeps names unique
        /// across the current and next lesson lists.
        /// </summary>
        private Label CreateKnowledgeLableItem(KnowledgePoint kpoint)
        {
            return new Label()
            {
                AutoSize = true,
                Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))),
                ForeColor = System.Drawing.Color.FromArgb(106, 106, 106),
                Location = new System.Drawing.Point(18, 15),
                Name = "lblinfo" + Guid.NewGuid().ToString(),
                Size = new System.Drawing.Size(56, 17),
                Text = kpoint.name,
                TextAlign = System.Drawing.ContentAlignment.MiddleLeft
            };
        }

    }
}
