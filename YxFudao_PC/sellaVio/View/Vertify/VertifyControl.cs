/*
 * Runs a 20-question multiple-choice check inside a WinForms user control. A background worker
 * loads the questions from a local JSON cache or, when there is none, from the API, which then
 * fills the cache. On completion, a 2×10 grid of QuestionIdControl cells is built, one per
 * question index. Clicking a cell makes that question current, loads its picture in the background
 * and redraws the A–D buttons from its picks. Each pick is written back to questionMetaList and
 * saved to the cache file at once, so it survives a restart. Submitting scores the list, uploads
 * the result, shows a VertifyReport and deletes the cache.
 */
using sellaVio.Class.TeacherFlat;
using sellaVio.CommonContrls;
using sellaVio.Flat_Class;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace sellaVio.View.Vertify
{
    public partial class VertifyControl : UserControl
    {
        /// <summary>
        /// Grid cells in creation order, index 1 to 20; emptied and refilled by each
        /// GetVertifyTestQuestion call.
        /// </summary>
        private List<QuestionIdControl> _questionIdCtrlList = new List<QuestionIdControl>();
        public EventHandler NextQuestionOnHandle;
        public BackgroundWorker bgGetRadomTestingQuestionWorker = new BackgroundWorker();
        /// <summary>
        /// Filled on the worker thread in BgGetRadomTestingQuestionWorker_DoWork and read on the UI
        /// thread once the worker completes. This is the list that is saved, scored and uploaded.
        /// </summary>
        public List<Questions> questionMetaList = new List<Questions>();//此份答案学生编号数据，初始赋值

        private Color tbquestionIdBackColor = Color.FromArgb(253, 253, 253);
        private Color LblForeColor = Color.FromArgb(255, 51, 51, 51);
        private Font LbleFont = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
        /// <summary>
        /// Rebuilt from scratch on every submission, in question order 1 to 20.
        /// </summary>
        public List<UpLoadAnswers> lisAns = new List<UpLoadAnswers>();
        /// <summary>
        /// The question currently shown. It may be a separate object from the matching
        /// questionMetaList entry, because GetVertifyTestQuestion gives each cell a fresh Questions
        /// copy.
        /// </summary>
        private Questions answerQuestion = new Questions();//用户点击选择题目数据信息
        private GetRandomTestQuestion getRadomQuestion;//获取验证测试题目请求
        public double percent;//测试成绩百分比
        /// <summary>
        /// Recounted from zero on each submit click; only compared with questionMetaList.Count.
        /// </summary>
        private int dealCount = 0;//已完成测试题目数(初始为0)
        /// <summary>
        /// Set by CalculateAccuracy and then passed to the report. CalculateAccuracy must run first
        /// or the report gets the count from an earlier scoring.
        /// </summary>
        private int rightNum = 0;
        public VertifyControl()
        {
            // Must come first, because every later line touches designer-created controls.
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
            p_loading.Visible = true;
            InitTestingControlUI();
            // DoubleBuffered is protected on Control, so it is set through reflection to cut
            // flicker while the 20 cells repaint.
            tb_questionId.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(tb_questionId, true, null);

            // Both handlers are attached before RefreshQuestionList starts the worker; otherwise
            // the first completion would go unhandled and no grid would be built.
            bgGetRadomTestingQuestionWorker.DoWork += BgGetRadomTestingQuestionWorker_DoWork;
            bgGetRadomTestingQuestionWorker.RunWorkerCompleted += BgGetRadomTestingQuestionWorker_RunWorkerCompleted;
            RefreshQuestionList();
        }

        #region -----界面UI显示设置-----
        /// <summary>
        /// The Tag of true on each option button is the "not picked" state toggled by
        /// OptionSelecte_Click. The question panel stays hidden until a question is chosen.
        /// </summary>
        private void InitTestingControlUI()
        {
            tb_questionId.BackColor = tbquestionIdBackColor;
            lbl_questionIndex.ForeColor = LblForeColor;
            lbl_questionIndex.Font = LbleFont;
            //---选择项设置
            lbl_A.ForeColor = LblForeColor;
            lbl_B.ForeColor = LblForeColor;
            lbl_C.ForeColor = LblForeColor;
            lbl_D.ForeColor = LblForeColor;
            lbl_A.Font = LbleFont;
            lbl_B.Font = LbleFont;
            lbl_C.Font = LbleFont;
            lbl_D.Font = LbleFont;
            A.Image = Properties.Resources.test_icon_circle_default;
            B.Image = Properties.Resources.test_icon_circle_default;
            C.Image = Properties.Resources.test_icon_circle_default;
            D.Image = Properties.Resources.test_icon_circle_default;
            A.Tag = true;
            B.Tag = true;
            C.Tag = true;
            D.Tag = true;
            QuestionPic.SizeMode = PictureBoxSizeMode.Zoom;
            panel_Question.Visible = false;
        }
        #endregion

        #region -----获取测试题目(答题题目每次从API请求获取)-----
        /// <summary>
        /// Starts a load only when the worker is idle. A second call during a running load just
        /// hides the loading overlay and leaves the running load to finish.
        /// </summary>
        public void RefreshQuestionList()
        {
            if (!bgGetRadomTestingQuestionWorker.IsBusy)
            {
                bgGetRadomTestingQuestionWorker.RunWorkerAsync();
            }
            else
            {
                p_loading.Visible = false;
            }
        }
        #endregion

        #region -----选择题目时事件-----
        /// <summary>
        /// Makes the clicked question current, starts its picture download and redraws the options:
        /// marked from its picks if answered, all cleared otherwise. Then only the clicked cell
        /// stays highlighted. A null question or cell does nothing.
        /// </summary>
        private void ctrl_questionIdOnClickedEvent(Questions ansQuestionCtrl, QuestionIdControl ctrl)
        {
            if (ansQuestionCtrl == null || ctrl == null)
            {
                return;
            }

            Console.WriteLine(string.Format("第{0}题，答案为：{1}", ansQuestionCtrl.indexQuestion, string.Join(",", ansQuestionCtrl.answers)));
            lbl_questionIndex.Text = string.Format("第{0}题,请选择:", ansQuestionCtrl.indexQuestion);

            answerQuestion = ansQuestionCtrl;
            ShowSelectedQidInfo(answerQuestion);
            if (answerQuestion.hasAnswered)
            {
                SetSelectionPanel(answerQuestion);
            }
            else
            {
                ReSetSelectionPanel(answerQuestion);
            }
            ctrl.SetSelected(true);
            foreach (QuestionIdControl item in _questionIdCtrlList)
            {
                if (item != ctrl) item.SetSelected(false);
            }
        }
        #endregion

        #region -----选择试题项(A-D)面板显示设置-----
        /// <summary>
        /// Clears all four options first, then marks each letter found in teaAns. For example,
        /// teaAns ["B","D"] shows B and D with the choice icon and A and C as empty circles. The
        /// letters must match the button names A–D exactly.
        /// </summary>
        private void SetSelectionPanel(Questions ansQuestionCtrl)
        {
            ReSetSelectionPanel(ansQuestionCtrl);
            if (ansQuestionCtrl.teaAns.Contains("A")) { A.Image = Properties.Resources.test_icon_choice; }
            if (ansQuestionCtrl.teaAns.Contains("B")) { B.Image = Properties.Resources.test_icon_choice; }
            if (ansQuestionCtrl.teaAns.Contains("C")) { C.Image = Properties.Resources.test_icon_choice; }
            if (ansQuestionCtrl.teaAns.Contains("D")) { D.Image = Properties.Resources.test_icon_choice; }
            panel_Question.Visible = true;
        }

        /// <summary>
        /// Returns all four options to the unpicked look and resets their Tag to true. The question
        /// argument is not read.
        /// </summary>
        private void ReSetSelectionPanel(Questions ansQuestionCtrl)
        {
            //---选择项设置
            lbl_A.ForeColor = LblForeColor;
            lbl_B.ForeColor = LblForeColor;
            lbl_C.ForeColor = LblForeColor;
            lbl_D.ForeColor = LblForeColor;
            lbl_A.Font = LbleFont;
            lbl_B.Font = LbleFont;
            lbl_C.Font = LbleFont;
            lbl_D.Font = LbleFont;
            A.Image = Properties.Resources.test_icon_circle_default;
            B.Image = Properties.Resources.test_icon_circle_default;
            C.Image = Properties.Resources.test_icon_circle_default;
            D.Image = Properties.Resources.test_icon_circle_default;
            A.Tag = true;
            B.Tag = true;
            C.Tag = true;
            D.Tag = true;
            panel_Question.Visible = true;
        }
        #endregion

        #region -----试题图片信息显示事件-----

        /// <summary>
        /// Downloads on a throwaway BackgroundWorker so the UI thread does not block. Invoke runs
        /// synchronously, so the stream is still open while the delegate builds the bitmap. If the
        /// control is already disposed, the picture is dropped.
        /// </summary>
        private void ShowSelectedQidInfo(Questions ansQuestionCtrl)
        {
            BackgroundWorker bg = new BackgroundWorker();
            bg.DoWork += (s, e) => {
                MethodInvoker dele = null;
                using (MemoryStream ms = Utility.DownLoadFileToMemoryStream(ansQuestionCtrl.url, 300000))
                {
                    if (this.InvokeRequired)
                    {
                        if (!this.IsDisposed)
                        {
                            if (dele == null) dele = delegate {
                                // Only the image of the question still shown is applied; a copy keeps it independent of the stream.
                                if (ms != null && object.ReferenceEquals(ansQuestionCtrl, answerQuestion)) { using (Bitmap tmp = new Bitmap(ms)) { this.QuestionPic.Image = new Bitmap(tmp); } }
                            };
                            this.Invoke(dele);
                        }
                    }
                }
            };
            bg.RunWorkerAsync();
        }
        #endregion

        #region -----testingQuestion请求返回结果处理-----
        /// <summary>
        /// Success is judged not by e.Result but by whether GetVertifyTestQuestion finds all 20
        /// indices. On a failed API call questionMetaList stays empty, so the lookup for index 1
        /// fails and the alert plus VertifySetting page are shown.
        /// </summary>
        private void BgGetRadomTestingQuestionWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            p_loading.Visible = false;
            if (GetVertifyTestQuestion())
            {
                p_loading.Visible = false;
            }
            else
            {
                #region 请求失败
                // Modal, so the VertifySetting page below is added only after the alert is closed.
                FrmAlert frm = new FrmAlert(AlertType.Toast, "获取题目数据", "网络异常，请稍后再试...", "", "");
                frm.ShowDialog();
                VertifySetting vs = new VertifySetting();
                vs.Dock = DockStyle.Fill;
                vs.Parent = this;
                vs.Show();
                vs.BringToFront();
                #endregion
            }
        }
        #endregion

        #region -----获取测试题目(答题题目每次从API请求获取)-----
        /// <summary>
        /// Runs off the UI thread. A cache file takes priority over the API, so a test in progress
        /// resumes with the same questions and the picks already saved.
        /// </summary>
        private void BgGetRadomTestingQuestionWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            //获取20道题目数据
            if (File.Exists(VertifyDataBll.VertifyDataTestQuestionsJsonFile))
            {
                string fileName = VertifyDataBll.VertifyDataTestQuestionsJsonFile;
                List<Questions> li = JsonHelper.DeserializeJsonFileToObject<List<Questions>>(fileName);
                questionMetaList = li;
            }
            else
            {
                getRadomQuestion = new GetRandomTestQuestion();
                // Always requests 20, matching the 2×10 grid and the fixed 1–20 loops used when
                // scoring and submitting.
                getRadomQuestion.questionsNum = 20;
                HttpResponseResult res = TeacherFlatApi.GetRandomTestingQuestions(getRadomQuestion);
                if (res.CurrentErrorType == TeacherHttpErrorType.None && res.finaleObj != null)
                {
                    e.Result = res.finaleObj;
                    List<Questions> li = TeacherVertifyBll.GetRadonTestQuestionInfo();
                    questionMetaList = li;
                    string Json = JsonHelper.SerializeObject(li);
                    // Writing the cache here means later loads skip the API until the file is
                    // deleted on submit or by a failed lookup.
                    File.WriteAllText(VertifyDataBll.VertifyDataTestQuestionsJsonFile, Json);
                }
                else
                {
                    // Leaves questionMetaList unchanged, which is what makes the grid build fail
                    // afterwards.
                    e.Result = null;
                }
            }

        }
        #endregion

        #region -----获取验证测试20道题目,并按照题目序号排序-----
        /// <summary>
        /// Builds the 2×10 grid row by row, so cell (row, col) gets key = row*10 + col + 1; row 1,
        /// col 3 gives question 14. Layout is suspended so the 20 adds cause one layout pass. Each
        /// cell gets a fresh Questions filled from the matching list entry. Any missing index
        /// aborts the whole build.
        /// </summary>
        private bool GetVertifyTestQuestion()
        {
            tb_questionId.SuspendLayout();
            ClearQuestionIdCells();

            for (int row = 0; row < tb_questionId.RowCount; row++)
            {
                for (int col = 0; col < tb_questionId.ColumnCount; col++)
                {
                    QuestionIdControl qidCtrl = new QuestionIdControl();
                    Questions ques = new Questions();//带答题序号数据(用于区分每题的唯一性)
                    qidCtrl.Dock = DockStyle.Fill;
                    qidCtrl.SetInTestReport(false);
                    int key = row * 10 + col + 1;
                    qidCtrl.SetQId(key.ToString());
                    qidCtrl.Name = string.Format("{0}", col + 1);
                    qidCtrl.Tag = key;
                    //获取题目信息
                    Questions ansQuestion = questionMetaList.Find(p => p.indexQuestion == key);
                    // A missing index means the loaded set is incomplete. A cached file is deleted
                    // and a reload started, which goes to the API because the file is gone. Either
                    // way, the half-built grid is removed and false is returned.
                    if (ansQuestion == null)
                    {
                        if (File.Exists(VertifyDataBll.VertifyDataTestQuestionsJsonFile))
                        {
                            File.Delete(VertifyDataBll.VertifyDataTestQuestionsJsonFile);
                            RefreshQuestionList();
                        }
                        // Removes the cells added before the missing index, so no partial grid
                        // stays on screen.
                        ClearQuestionIdCells();
                        tb_questionId.ResumeLayout();
                        return false;
                    }
                    ques.indexQuestion = key;
                    ques.id = ansQuestion.id;
                    ques.url = ansQuestion.url;
                    ques.answers = ansQuestion.answers;
                    ques.style = ansQuestion.style;
                    ques.difficulty = ansQuestion.difficulty;
                    ques.analysis = ansQuestion.analysis;
                    // This copies a list reference, so the cell copy and the list entry share one
                    // picks list until OptionSelecte_Click has to create a new one.
                    ques.teaAns = ansQuestion.teaAns;
                    qidCtrl.SetQuestionIdInfo(ques);
                    _questionIdCtrlList.Add(qidCtrl);
                    // Subscribed after the cell is recorded, so every cell in _questionIdCtrlList
                    // is reachable when one is clicked.
                    qidCtrl.questionIdOnClickedEvent += ctrl_questionIdOnClickedEvent;
                    tb_questionId.Controls.Add(qidCtrl, col, row);
                    //默认选择第一题
                    if (key == 1)
                    {
                        qidCtrl.SetSelected(true);
                        ShowSelectedQidInfo(ques);
                        ctrl_questionIdOnClickedEvent(ques, qidCtrl);

                        if (ques.hasAnswered)
                        {
                            SetSelectionPanel(ques);
                        }
                        else
                        {
                            ReSetSelectionPanel(ques);
                        }
                        lbl_questionIndex.Text = string.Format("第{0}题,请选择:", ques.indexQuestion);
                    }
                }
            }
            tb_questionId.ResumeLayout();
            return true;
        }

        /// <summary>
        /// Disposes each old cell as it is removed, since the cells are recreated on every load
        /// rather than reused.
        /// </summary>
        private void ClearQuestionIdCells()
        {
            foreach (QuestionIdControl old in _questionIdCtrlList)
            {
                tb_questionId.Controls.Remove(old);
                old.Dispose();
            }
            _questionIdCtrlList.Clear();
        }
        #endregion

        #region -----提交题目-----
        /// <summary>
        /// Counts answered questions among indices 1 to 20. If any are unanswered, a confirmation
        /// form is shown and the upload is left to its callback; otherwise the upload runs at once
        /// and the cache is deleted.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            dealCount = 0;
            for (int i = 1; i <= 20; i++)
            {
                Questions ques = questionMetaList.Find(p => p.indexQuestion == i);
                if (ques.hasAnswered)
                {
                    dealCount++;
                }
            }
            //没完成提交提示
            if (dealCount < questionMetaList.Count)
            {
                FrmSubmitConfirm frmSubmit = new FrmSubmitConfirm();
                // The form's callback runs the same upload and report path as
                // PostQestionTestingAnswerDetail, then deletes the cache.
                frmSubmit.submitOclickHandleCallBack += submitConfirm_submitOclickHandleCallBack;
                frmSubmit.Show();
                return;
            }
            //答题完成提交
            PostQestionTestingAnswerDetail();
            File.Delete(VertifyDataBll.VertifyDataTestQuestionsJsonFile);
        }

        /// <summary>
        /// Scores first, because CalculateAccuracy also sets each question's checkResult and
        /// rightNum, which the upload and report read. An upload failure is only logged, and the
        /// report is shown either way.
        /// </summary>
        private void PostQestionTestingAnswerDetail()
        {
            PostQuestionStatus postQuestionAnsInfo = new PostQuestionStatus();
            postQuestionAnsInfo.accuracy = CalculateAccuracy();
            lisAns = new List<UpLoadAnswers>();
            for (int index = 1; index <= 20; index++)
            {
                Questions ques = questionMetaList.Find(p => p.indexQuestion == index);
                lisAns.Add(ques.GetUploadAnswer());
            }
            postQuestionAnsInfo.answers = lisAns;
            HttpResponseResult resUpLoad = TeacherFlatApi.PostTestingQuestionStatus(postQuestionAnsInfo);
            if (resUpLoad.CurrentErrorType == TeacherHttpErrorType.None && resUpLoad.finaleObj != null)
            {
                Console.WriteLine("上传题目作答情况成功...");
            }
            else
            {
                Console.WriteLine(string.Format("上传题目作答情况:{0}", resUpLoad.msg));
            }
            VertifyReport vr = new VertifyReport(questionMetaList, postQuestionAnsInfo.accuracy, postQuestionAnsInfo);
            vr.SetStaticsInformation(questionMetaList.Count, rightNum);
            vr.Dock = DockStyle.Fill;
            vr.Parent = this;
            // The pass mark is 0.8. With 20 questions, 16 right gives 0.8 and passes, while 15
            // gives 0.75 and offers another try.
            if (postQuestionAnsInfo.accuracy < 0.8)
            {
                //未通过
                string str = string.Format("该次测试未通过！请再次测试！");
                // The text is measured with this control's Graphics so the toast can be sized to
                // fit the message.
                System.Drawing.Graphics graphics = this.CreateGraphics();
                System.Drawing.Font fontToDraw = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                System.Drawing.SizeF stringSize = graphics.MeasureString(str, fontToDraw);
                ToastShowControl.ShowToast(ToastType.None, str, stringSize, System.Drawing.Color.FromArgb(125, 0, 0, 0), System.Drawing.Color.White, null, ShowLocation.CenterParent, 2);

                vr.SetTestAgainBtn(true);

            }
            else if (postQuestionAnsInfo.accuracy >= 0.8)
            {
                string str = string.Format("恭喜您！已通过！");
                System.Drawing.Graphics graphics = this.CreateGraphics();
                System.Drawing.Font fontToDraw = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                System.Drawing.SizeF stringSize = graphics.MeasureString(str, fontToDraw);
                ToastShowControl.ShowToast(ToastType.None, str, stringSize, System.Drawing.Color.FromArgb(125, 0, 0, 0), System.Drawing.Color.White, null, ShowLocation.CenterParent, 2);
                vr.SetTestAgainBtn(false);
            }            
            vr.Show();
            vr.BringToFront();
        }

        /// <summary>
        /// The confirm form may call back off the UI thread. In that case the method re-invokes
        /// itself through Invoke, so the else branch always runs on the UI thread.
        /// </summary>
        private void submitConfirm_submitOclickHandleCallBack()
        {
            if (this.InvokeRequired)
            {
                MethodInvoker dele = null;
                if (dele == null) dele = delegate { submitConfirm_submitOclickHandleCallBack(); };
                this.Invoke(dele);
            }
            else
            {
                PostQuestionStatus postQuestionAnsInfo = new PostQuestionStatus();
                postQuestionAnsInfo.accuracy = CalculateAccuracy();
                lisAns = new List<UpLoadAnswers>();
                for (int index = 1; index <= 20; index++)
                {
                    Questions ques = questionMetaList.Find(p => p.indexQuestion == index);
                    lisAns.Add(ques.GetUploadAnswer());
                }
                postQuestionAnsInfo.answers = lisAns;
                HttpResponseResult resUpLoad = TeacherFlatApi.PostTestingQuestionStatus(postQuestionAnsInfo);
                if (resUpLoad.CurrentErrorType == TeacherHttpErrorType.None && resUpLoad.finaleObj != null)
                {
                    Console.WriteLine("上传题目作答情况成功...");
                }
                else
                {
                    Console.WriteLine(string.Format("上传题目作答情况:{0}", resUpLoad.msg));
                }
                VertifyReport vr = new VertifyReport(questionMetaList, postQuestionAnsInfo.accuracy, postQuestionAnsInfo);
                vr.SetStaticsInformation(questionMetaList.Count,rightNum);
                vr.Dock = DockStyle.Fill;
                vr.Parent = this;
                if (postQuestionAnsInfo.accuracy < 0.8)
                {
                    //未通过
                    string str = string.Format("该次测试未通过！请再次测试！");
                    System.Drawing.Graphics graphics = this.CreateGraphics();
                    System.Drawing.Font fontToDraw = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                    System.Drawing.SizeF stringSize = graphics.MeasureString(str, fontToDraw);
                    ToastShowControl.ShowToast(ToastType.None, str, stringSize, System.Drawing.Color.FromArgb(125, 0, 0, 0), System.Drawing.Color.White, null, ShowLocation.CenterParent, 2);

                    vr.SetTestAgainBtn(true);

                }
                else if(postQuestionAnsInfo.accuracy>=0.8)
                {
                    string str = string.Format("恭喜您！已通过！");
                    System.Drawing.Graphics graphics = this.CreateGraphics();
                    System.Drawing.Font fontToDraw = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                    System.Drawing.SizeF stringSize = graphics.MeasureString(str, fontToDraw);
                    ToastShowControl.ShowToast(ToastType.None, str, stringSize, System.Drawing.Color.FromArgb(125, 0, 0, 0), System.Drawing.Color.White, null, ShowLocation.CenterParent, 2);
                    vr.SetTestAgainBtn(false);
                }                
                vr.Show();
                vr.BringToFront();               
                File.Delete(VertifyDataBll.VertifyDataTestQuestionsJsonFile);
            }
        }
        #endregion

        #region -----计算准确率-----
        /// <summary>
        /// Compares each answered question's picks (teaAns) with its answers after removing
        /// duplicates, sorting and upper-casing both. For example, picks ["C","A","A"] become "AC"
        /// and answers ["a","c"] also become "AC", so the question counts as right. Unanswered
        /// questions count as wrong. The result is rightNum divided by the list count.
        /// </summary>
        private double CalculateAccuracy()
        {
            rightNum = 0;
            for (int i = 1; i <= 20; i++)
            {
                Questions ques = questionMetaList.Find(p => p.indexQuestion == i);
                if (ques.hasAnswered)
                {
                    string teaooResult = string.Join("", ques.teaAns.Distinct().OrderBy(x => x)).ToUpper();
                    string studentResult = string.Join("", ques.answers.Distinct().OrderBy(x => x)).ToUpper();
                    if (teaooResult == studentResult)
                    {
                        rightNum++;
                        ques.checkResult = CheckQuestionResult.RIGHT;
                    }
                    else
                    {
                        ques.checkResult = CheckQuestionResult.FAULT;
                    }
                }
                else
                {
                    ques.checkResult = CheckQuestionResult.FAULT;
                }
            }
            // Divides by questionMetaList.Count, not by 20.
            percent = ((double)rightNum / (double)(questionMetaList.Count));
            return percent;
        }

        #endregion

        #region -----试题选择项选择事件(A,B,C,D)-----
        /// <summary>
        /// Records a click on option A–D for the current question. The icon set by the Tag toggle
        /// is redrawn right after by SetSelectionPanel from teaAns, so the picks list decides the
        /// final look.
        /// </summary>
        private void OptionSelecte_Click(object sender, EventArgs e)
        {
            CCWin.SkinControl.SkinButton btn = sender as CCWin.SkinControl.SkinButton;
            if (btn.Tag.GetType() == typeof(bool))
            {
                bool isSelected = (bool)btn.Tag;
                if (isSelected)
                {
                    SetSelectBackImge(btn, 1);
                }
                else
                {
                    SetSelectBackImge(btn, 0);
                }
                btn.Tag = !isSelected;
            }
            // A null picks list is replaced with a new one, which then differs from the list
            // entry's list; the copy-back below makes them match again.
            if (answerQuestion.teaAns == null)
            {
                answerQuestion.teaAns = new List<string>();
            }
            //赋值操作
            Questions ques = questionMetaList.Find(p => p.indexQuestion == answerQuestion.indexQuestion);
            // Style 1 allows one pick. Clicking the picked option clears it; clicking another
            // replaces it, so picking B after A leaves ["B"].
            if (answerQuestion.style == 1)
            {
                if (answerQuestion.teaAns.Contains(btn.Name))//清空操作
                {
                    answerQuestion.teaAns.Clear();
                }
                else
                {
                    answerQuestion.teaAns.Clear();
                    answerQuestion.teaAns.Add(btn.Name);
                }
                SetSelectionPanel(answerQuestion);
                if (ques != null)
                {
                    ques.teaAns = answerQuestion.teaAns;
                }
                // Saved after every click, so a restart resumes with all picks made so far.
                JsonHelper.SerializeObjectToJsonFile(questionMetaList, VertifyDataBll.VertifyDataTestQuestionsJsonFile);
                if (ques.hasAnswered)
                {
                    // Once a single-choice question is answered, waits 400 ms off the UI thread so
                    // the pick stays visible, then on the UI thread jumps to the lowest-numbered
                    // unanswered question.
                    BackgroundWorker nextBg = new BackgroundWorker();
                    nextBg.DoWork += (s, r) =>
                    {
                        System.Threading.Thread.Sleep(400);
                        this.Invoke(new MethodInvoker(() =>
                        {
                            int nextNotAnwserIndex = -1;
                            Questions nextAnswer = null;
                            for (int i = 1; i <= questionMetaList.Count; i++)
                            {
                                nextAnswer = questionMetaList.Find(p => p.indexQuestion == i);
                                if (!nextAnswer.hasAnswered)
                                {
                                    nextNotAnwserIndex = i;
                                    break;
                                }
                            }
                            //寻找对应的qidtabpage
                            foreach (var item in _questionIdCtrlList)
                            {
                                // If every question is answered, the index stays -1. No cell has
                                // that tag, since the tags run from 1 to 20, so the current
                                // question stays shown.
                                if ((int)item.Tag == nextNotAnwserIndex && nextAnswer.indexQuestion == nextNotAnwserIndex)
                                {
                                    item.SetSelected(true);
                                    ctrl_questionIdOnClickedEvent(nextAnswer, item);
                                    break;
                                }
                            }
                        }));
                    };
                    nextBg.RunWorkerAsync();
                }
            }
            else
            {
                // Other styles allow several picks. Each click toggles one letter, for example
                // ["A"] then clicking C gives ["A","C"], and there is no auto-advance.
                if (answerQuestion.teaAns.Contains(btn.Name))
                {
                    answerQuestion.teaAns.Remove(btn.Name);
                }
                else
                {
                    answerQuestion.teaAns.Add(btn.Name);
                }
                SetSelectionPanel(answerQuestion);
                if (ques != null)
                {
                    ques.teaAns = answerQuestion.teaAns;
                }
                JsonHelper.SerializeObjectToJsonFile(questionMetaList, VertifyDataBll.VertifyDataTestQuestionsJsonFile);
            }
        }
        #endregion

        #region -----选择项选择按钮图片设置-----
        /// <summary>
        /// Status 0 shows the empty circle and any other value shows the choice icon. A button
        /// other than A–D is ignored.
        /// </summary>
        private void SetSelectBackImge(CCWin.SkinControl.SkinButton selectPic, int status)
        {
            if (selectPic == this.A)
            {
                if (status == 0)
                {
                    this.A.Image = Properties.Resources.test_icon_circle_default;
                }
                else
                {
                    this.A.Image = Properties.Resources.test_icon_choice;
                }
            }
            else if (selectPic == this.B)
            {
                if (status == 0)
                {
                    this.B.Image = Properties.Resources.test_icon_circle_default;
                }
                else
                {
                    this.B.Image = Properties.Resources.test_icon_choice;
                }
            }
            else if (selectPic == this.C)
            {
                if (status == 0)
                {
                    this.C.Image = Properties.Resources.test_icon_circle_default;
                }
                else
                {
                    this.C.Image = Properties.Resources.test_icon_choice;
                }
            }
            else if (selectPic == this.D)
            {
                if (status == 0)
                {
                    this.D.Image = Properties.Resources.test_icon_circle_default;
                }
                else
                {
                    this.D.Image = Properties.Resources.test_icon_choice;
                }
            }
        }
        #endregion

        /// <summary>
        /// Each cell is asked to redraw through RefreshTbQid when the grid resizes. The check is on
        /// this control's size, not the grid's, and skips the redraw while it is collapsed to zero.
        /// </summary>
        private void tb_questionId_SizeChanged(object sender, EventArgs e)
        {
            if (this.Width > 0 && this.Height > 0)
            {
                for (int i = 0; i < _questionIdCtrlList.Count; i++)
                {
                    _questionIdCtrlList[i].RefreshTbQid();
                }
            }
        }
    }
}
