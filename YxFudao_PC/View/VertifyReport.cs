/*
 * Shows the report for a finished test: a 2-row by 10-column grid of question-number cells, each
 * marked right or wrong, and, when a cell is clicked, the question image, the analysis image, the
 * right answer and the given answer. The constructor builds the grid from the question list passed
 * in. A click stores the cell's number in reportQid and starts two background downloads whose
 * results are applied only if reportQid still holds that number. The back label opens a
 * VertifySetting over this control; the test-again button deletes a stored JSON file and opens a
 * VertifyControl on the grandparent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using YxFudao_PC.ComponentV2.VertifyQuestion;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.Properties;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.View
{
    public partial class VertifyReport : UserControl
    {
       public SynerelApi.Questions testingQuestionMeta;
        private Panel panel_Statistical;
        private Label lbl_comeBack;
        private Panel panel_tipReport;
        private Label lbl_Tips;
        private Label lbl_Title;
        private Label label4;
        private CCWin.SkinControl.SkinButton btnTestAgain;
        private Panel panel_answerDetail;
        private Panel panel_Detail;
        private Panel panel1;
        private PictureBox picBox_AnswerDetail;
        private Label lbl_Detail;
        private Panel panel_RightAns;
        private Label lbl_RightAnswer;
        private Label lbl_rightAns;
        private Panel panel_Question;
        private PictureBox QuestionPic;
        private TableLayoutPanel tb_ReportQuestionId;
        private Panel panel_qid;
        private StatisticsControl reportStatisticsControl;
        private Label lbl_myAns;
        private Label lbl_myAnswer;
        private Color tbquestionIdBackColor = Color.FromArgb(255, 253, 253, 253);
        private Color LblForeColor = Color.FromArgb(255, 51, 51, 51);
        private Color LblTipForeColor = Color.FromArgb(255, 153, 153, 153);
        /// <summary>
        /// Shared by the answer and tip labels in InitUi; GraphicsUnit.Pixel makes size 12 mean 12
        /// pixels, not points.
        /// </summary>
        private Font LbleFont = new Font("Microsoft YaHei UI", 12, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
        private Label lbl_questionId;
        /// <summary>
        /// Kept so the table's SizeChanged handler can call RefreshTbQid on every cell.
        /// </summary>
        private List<QuestionIdControl> _reportQuestionIdCtrlList = new List<QuestionIdControl>();
        /// <summary>
        /// Number of the most recently clicked cell; download callbacks compare against it to drop
        /// results for an earlier selection.
        /// </summary>
        private int reportQid = 0;
        public List<SynerelApi.Questions> reportQuestionMetaList = new List<SynerelApi.Questions>();
        public List<string> myAnsList = new List<string>();
        /// <summary>
        /// Its accuracy decides, in comeBack_Click, whether the start-test list is shown.
        /// </summary>
        PostQuestionStatus postTestQuestionStatu = new PostQuestionStatus();

        /// <summary>
        /// InitializeComponent must run before InitUi, which styles designer-created controls, and
        /// the question list must be assigned before AddQuestionIdToPanel reads it.
        /// </summary>
        public VertifyReport(List<SynerelApi.Questions> questionMetaList,double percent, PostQuestionStatus queStatus)
        {
            InitializeComponent();
            InitUi();
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint |
                           ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();

            // DoubleBuffered is protected on Control, so it is set on the table through reflection
            // to cut flicker when its 20 child cells repaint.
            typeof(TableLayoutPanel).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).
                SetValue(tb_ReportQuestionId, true, null);
            reportQuestionMetaList = questionMetaList;
            postTestQuestionStatu = queStatus;
            AddQuestionIdToPanel();
            panel_tipReport.Visible = true;
        }

        private void InitUi()
        {
            tb_ReportQuestionId.BackColor = tbquestionIdBackColor;
            lbl_rightAns.ForeColor = LblForeColor;
            lbl_rightAns.Font = LbleFont;
            lbl_RightAnswer.ForeColor = LblTipForeColor;
            lbl_RightAnswer.Font = LbleFont;

            lbl_myAns.ForeColor = LblForeColor;
            lbl_myAns.Font = LbleFont;
            lbl_myAnswer.ForeColor = LblTipForeColor;
            lbl_myAnswer.Font = LbleFont;

            lbl_Detail.Font = LbleFont;
            lbl_Detail.ForeColor = LblTipForeColor;
            lbl_Detail.Font = LbleFont;
            lbl_questionId.ForeColor = LblTipForeColor;

            picBox_AnswerDetail.SizeMode = PictureBoxSizeMode.Zoom;
            QuestionPic.SizeMode = PictureBoxSizeMode.Zoom;
        }

        /// <summary>
        /// Fills all RowCount x ColumnCount cells (20 with the designer's 2 x 10), with layout
        /// suspended so the table lays out once at the end.
        /// </summary>
        private void AddQuestionIdToPanel()
        {
            tb_ReportQuestionId.SuspendLayout();
            for (int i = 0; i < tb_ReportQuestionId.RowCount; i++)
            {
                for (int j = 0; j < tb_ReportQuestionId.ColumnCount; j++)
                {
                    QuestionIdControl ctrl = new QuestionIdControl();
                    ctrl.Dock = System.Windows.Forms.DockStyle.Fill;
                    ctrl.SetInTestReport(true);
                    // Numbers run row by row from 1: row 1, column 3 gives 1 * 10 + 3 + 1 = 14.
                    var key = i * 10 + j + 1;
                    ctrl.SetQId(key.ToString());
                    // The number is stored in Name so the click handler can get it back by
                    // parsing.
                    ctrl.Name = string.Format("{0}",key);
                    // Each cell expects a question whose indexQuestion equals its number.
                    var ansQue = reportQuestionMetaList.Find(p => p.indexQuestion == key);
                    if (ansQue.checkResult == CheckQuestionResult.RIGHT)
                    {
                        ctrl.SetMarkAnswer(true);
                    }
                    else
                    {
                        ctrl.SetMarkAnswer(false);
                    }
                    ctrl.SetQuestionIdInfo(ansQue);
                    _reportQuestionIdCtrlList.Add(ctrl);
                    ctrl.questionIdOnClickedEvent += ctrl_questionIdOnClickedEvent;
                    tb_ReportQuestionId.Controls.Add(ctrl, j, i);
                }
            }
            tb_ReportQuestionId.ResumeLayout();
        }

        /// <summary>
        /// Shows the detail panels and records the clicked number before calling
        /// ShowSelectedQidInfo, which captures reportQid as the current selection.
        /// </summary>
        private void ctrl_questionIdOnClickedEvent(SynerelApi.Questions ansQue,QuestionIdControl ctrl)
        {
            if(ctrl != null)
            {
                SetLableVisiable(true);
                lbl_questionId.Text = string.Format("第{0}题",ansQue.indexQuestion);
                try
                {
                   var qid = int.Parse(ctrl.Name);
                   reportQid = qid;
                }
                catch (Exception exc)
                {
                    throw exc;
                }
                ShowSelectedQidInfo(ansQue);
            }
        }

        private void SetLableVisiable(bool bVisual)
        {
            panel_answerDetail.Visible = bVisual;
            panel_Detail.Visible = bVisual;
        }

        /// <summary>
        /// The question image and the analysis image are fetched on two separate workers so neither
        /// blocks the UI thread or the other.
        /// </summary>
        private void ShowSelectedQidInfo(SynerelApi.Questions ansQue)
        {
            // Snapshot of the selection; if another cell is clicked before a download finishes,
            // reportQid changes and the stale image is discarded.
            int qid = reportQid;
            BackgroundWorker downloadCurAnsPicWorker = new BackgroundWorker();
            downloadCurAnsPicWorker.DoWork += (s, e) =>
            {
                using (MemoryStream ms = Utility.DownLoadFileToMemoryStream(ansQue.URL, 30000))
                {
                    // DoWork runs on a worker thread, so InvokeRequired is true there; the
                    // IsDisposed check avoids invoking onto a control that is gone.
                    if (InvokeRequired && !IsDisposed)
                    {
                        Invoke(new MethodInvoker(delegate
                        {
                            if (ms != null && qid == reportQid)
                            {
                                // A Bitmap built from a stream needs that stream to stay open, so
                                // a copy is assigned and the temporary bitmap and stream can be
                                // disposed.
                                using (Bitmap tmp = new Bitmap(ms))
                                {
                                    QuestionPic.Image = new Bitmap(tmp);
                                }
                            }
                        }));
                    }
                }
            };
            downloadCurAnsPicWorker.RunWorkerAsync();
            BackgroundWorker downloadCurAnsAnalysisWorker = new BackgroundWorker();
            downloadCurAnsAnalysisWorker.DoWork += (s, e) =>
            {
                using (MemoryStream ms = Utility.DownLoadFileToMemoryStream(ansQue.analysis, 30000))
                {
                    if (InvokeRequired && !IsDisposed)
                    {
                        Invoke(new MethodInvoker(delegate
                        {
                            if (ms != null && qid == reportQid)
                            {
                                using (Bitmap tmp = new Bitmap(ms))
                                {
                                    picBox_AnswerDetail.Image = new Bitmap(tmp);
                                }
                            }
                        }));
                    }
                }
            };
            downloadCurAnsAnalysisWorker.RunWorkerAsync();
            // The answer texts are set at once, before either image arrives.
            SetAnswerResult(ansQue.TeacherAns,ansQue.RightAns);
        }

        private void SetAnswerResult(string myans, string righeans)
        {
            lbl_rightAns.Text = righeans;
            lbl_myAns.Text = myans;
        }

        /// <summary>
        /// Places a new VertifySetting as a child filling this control and brings it to the front.
        /// </summary>
        private void comeBack_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            VertifySetting testagain = new VertifySetting();
            testagain.Dock = DockStyle.Fill;
            testagain.Parent = this;
            // Accuracy 0.8 or above hides the start-test list; 0.75, for example, shows it.
            if (postTestQuestionStatu.accuracy >= 0.8)
            {
                testagain.SetStartTestListVisiable(false);
            }
            else
            {
                testagain.SetStartTestListVisiable(true);
            }
            testagain.Show();
            testagain.BringToFront();
        }

        private void comeBack_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            lbl_comeBack.BackColor = Color.LightGray;
        }

        private void comeBack_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            lbl_comeBack.BackColor = Color.White;
        }

        /// <summary>
        /// Removes the stored test-question JSON file, then opens a fresh VertifyControl on this
        /// control's grandparent, so two ancestors must exist.
        /// </summary>
        private void btnTestAgain_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            File.Delete(VertifyDataBll.VertifyDataTestQuestionsJsonFile);
            VertifyControl control = new VertifyControl();
            control.Dock = DockStyle.Fill;
            control.Parent = this.Parent.Parent;
            control.Show();
            control.BringToFront();
        }

        public void SetStaticsInformation(int total, int rightnum)
        {
            reportStatisticsControl.SetShowData(total, rightnum);
        }

        public void SetTestAgainBtn(bool bAgain)
        {
            btnTestAgain.Visible = bAgain;
        }

        /// <summary>
        /// Each cell redraws its number for the new size; skipped while this control has zero width
        /// or height.
        /// </summary>
        private void tb_ReportQuestionId_SizeChanged(object sender, EventArgs e)
        {
            if(this.Width > 0 && this.Height > 0)
            {
                for (int i = 0; i < _reportQuestionIdCtrlList.Count; i++)
                {
                    _reportQuestionIdCtrlList[i].RefreshTbQid();
                }
            }
        }

        private void panel_Statistical_SizeChanged(object sender, EventArgs e)
        {
            if (this.Width > 0 && this.Height > 0)
            {
                // Centers the statistics control horizontally and keeps its Y: panel width 884 and
                // control width 580 give x = (884 - 580) / 2 = 152.
                reportStatisticsControl.Location = new Point((panel_Statistical.Width - reportStatisticsControl.Width) / 2, reportStatisticsControl.Location.Y);
            }
        }
    }
}
