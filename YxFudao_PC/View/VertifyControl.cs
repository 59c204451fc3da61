/*
 * Runs a 20-question test inside one control. At construction a background worker requests a
 * random question set, reloads the question records into questionMetaList and caches them as JSON.
 * On completion it builds one numbered cell per table slot. Clicking a cell makes its question
 * current (answerQuestion), loads the question image in the background and paints the A–D option
 * buttons from that question's teaAns. Each option click edits teaAns, mirrors it into the list
 * entry and rewrites the cache file. Submitting scores every question, posts the answers, overlays
 * a VertifyReport and then deletes the cache file.
 */
using CCWin.SkinControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using YxFudao_PC.Component;
using YxFudao_PC.SynerelApi;
using System.IO;
using YxFudao_PC.Properties;
using System.ComponentModel;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.View {
	public partial class VertifyControl : UserControl {
		public EventHandler NextQuestionOnHandle;
		/// <summary>
		/// Started by RefreshQuestionList; its DoWork fills questionMetaList off the UI thread, and
		/// its completion handler builds the question grid from that list on the UI thread.
		/// </summary>
		public BackgroundWorker bgGetRadomTestingQuestionWorker = new BackgroundWorker();

		private GetRandomTestQuestion getRadomQuestion;
		/// <summary>
		/// The cells currently hosted in tb_questionId. ClearQuestionIdCells empties it before each
		/// rebuild, and it is walked to clear other highlights, to find the next unanswered cell
		/// and to refresh cells on resize.
		/// </summary>
		private List<QuestionIdControl> _questionIdCtrlList = new List<QuestionIdControl>();
		/// <summary>
		/// Question records looked up by indexQuestion 1 to 20 with Find; this list is what gets
		/// scored, uploaded and serialized to the cache file.
		/// </summary>
		public List<Questions> questionMetaList = new List<Questions>();

		private readonly Color tbquestionIdBackColor = Color.FromArgb(253, 253, 253);
		private readonly System.Drawing.Color LblForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
		private readonly System.Drawing.Font LbleFont = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);

		/// <summary>
		/// Last value from CalculateAccuracy, the ratio rightNum / questionMetaList.Count.
		/// </summary>
		public double percent = 0;
		public List<UpLoadAnswers> lisAns=new List<UpLoadAnswers>();
		int dealCount=0;
		/// <summary>
		/// Set by CalculateAccuracy and passed to the report as the number of correct answers.
		/// </summary>
		int rightNum=0;

		/// <summary>
		/// The question now shown; it is a copy built in GetVertifyTestQuestion, not the list
		/// entry, so option clicks copy its teaAns back into the matching entry of
		/// questionMetaList.
		/// </summary>
		Questions answerQuestion = new Questions();

		public VertifyControl() {
			InitializeComponent();

			// Double-buffered user painting, so the many cells and icons repaint without flicker.
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
			UpdateStyles();
			p_loading.Visible = true;
			InitTestingControlUI();
			// DoubleBuffered is protected on Control, so reflection is the only way to switch it
			// on for the table that hosts the question cells.
			tb_questionId.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(this.tb_questionId, true, null);
			bgGetRadomTestingQuestionWorker.DoWork += bgGetRadomTestingQuestionWorker_DoWork;
			bgGetRadomTestingQuestionWorker.RunWorkerCompleted += bgGetRadomTestingQuestionWorker_RunWorkerCompleted;
			// The fetch starts as soon as the control exists; p_loading stays visible until the
			// completion handler hides it.
			RefreshQuestionList();
		}

		/// <summary>
		/// 测试ui布局资料
		/// </summary>
		private void InitTestingControlUI() {
			tb_questionId.BackColor = tbquestionIdBackColor;

			lbl_questionIndex.ForeColor = LblForeColor;
			lbl_questionIndex.Font = LbleFont;
			lbl_A.ForeColor = LblForeColor;
			lbl_B.ForeColor = LblForeColor;
			lbl_C.ForeColor = LblForeColor;
			lbl_D.ForeColor = LblForeColor;

			lbl_A.Font = LbleFont;
			lbl_B.Font = LbleFont;
			lbl_C.Font = LbleFont;
			lbl_D.Font = LbleFont;

			A.Image = Resources.test_icon_circle_default;
			B.Image = Resources.test_icon_circle_default;
			C.Image = Resources.test_icon_circle_default;
			D.Image = Resources.test_icon_circle_default;

			// A Tag of true marks an option as not yet ticked; OptionSelecte_Click reads it and
			// flips it.
			A.Tag = true;
			B.Tag = true;
			C.Tag = true;
			D.Tag = true;

			QuestionPic.SizeMode = PictureBoxSizeMode.Zoom;

			// Hidden until a question is shown; both SetSelectionPanel and ReSetSelectionPanel
			// make it visible again.
			panel_Question.Visible = false;
		}
		/// <summary>
		/// 刷新随机题目列表
		/// </summary>
		public void RefreshQuestionList() {
			// When a fetch is already running, no second one is queued; only the loading panel is
			// hidden.
			if (!bgGetRadomTestingQuestionWorker.IsBusy) {
				bgGetRadomTestingQuestionWorker.RunWorkerAsync();
			} else {
				p_loading.Visible = false;
			}
		}
		/// <summary>
		/// 选择题号
		/// </summary>
		/// <param name="ansQuestionCtrl"></param>
		/// <param name="ctrl"></param>
		private void ctrl_questionIdOnClickedEvent(Questions ansQuestionCtrl, QuestionIdControl ctrl) {
			// Makes the clicked question current: it sets the prompt, starts the image load,
			// paints the options and leaves only the clicked cell highlighted.
			if (ansQuestionCtrl == null || ctrl == null) return;
			
			lbl_questionIndex.Text = string.Format("第{0}题,请选择:", ansQuestionCtrl.indexQuestion);//设置问题文字提示
			// Must be assigned before ShowSelectedQidInfo, whose reference check against
			// answerQuestion decides whether a downloaded image may still be shown.
			answerQuestion = (ansQuestionCtrl);
			ShowSelectedQidInfo(answerQuestion);

			if (answerQuestion.hasAnswered) {
				SetSelectionPanel(answerQuestion);
			}
			else {
				ReSetSelectionPanel(answerQuestion);
			}
			//设置选中效果
			ctrl.SetSelected(true);
			foreach (var tmpques in _questionIdCtrlList) {
				if (!tmpques.Equals(ctrl)) {
					tmpques.SetSelected(false);
				}
			}
		}
		/// <summary>
		/// 设置选头图片
		/// </summary>
		/// <param name="ansQuestionCtrl"></param>
		private void SetSelectionPanel(Questions ansQuestionCtrl) {
			// Resets all four options first, so letters removed from teaAns lose their tick, then
			// ticks each letter present; e.g. teaAns holding A and C ticks A and C and leaves B
			// and D plain.
			ReSetSelectionPanel(ansQuestionCtrl);
			
			if (ansQuestionCtrl.teaAns.Contains("A")) {
				A.Image = Resources.test_icon_choice;
			}
			if (ansQuestionCtrl.teaAns.Contains("B")) {
				B.Image = Resources.test_icon_choice;
			}
			if (ansQuestionCtrl.teaAns.Contains("C")) {
				C.Image = Resources.test_icon_choice;
			}
			if (ansQuestionCtrl.teaAns.Contains("D")) {
				D.Image = Resources.test_icon_choice;
			}
			panel_Question.Visible = true;
		}
		/// <summary>
		/// 设置练习板初始化状态
		/// </summary>
		/// <param name="ansQuestionCtrl"></param>
		private void ReSetSelectionPanel(Questions ansQuestionCtrl) {
			lbl_A.ForeColor = LblForeColor;
			lbl_B.ForeColor = LblForeColor;
			lbl_C.ForeColor = LblForeColor;
			lbl_D.ForeColor = LblForeColor;

			lbl_A.Font = LbleFont;
			lbl_B.Font = LbleFont;
			lbl_C.Font = LbleFont;
			lbl_D.Font = LbleFont;

			// Tags also go back to true here, so after any repaint through this method the icons,
			// not the Tags, reflect the current choices.
			A.Image = Resources.test_icon_circle_default;
			B.Image = Resources.test_icon_circle_default;
			C.Image = Resources.test_icon_circle_default;
			D.Image = Resources.test_icon_circle_default;

			A.Tag = true;
			B.Tag = true;
			C.Tag = true;
			D.Tag = true;

			panel_Question.Visible = true;
		}


		/// <summary>
		/// 显示选中题目信息
		/// </summary>
		/// <param name="ansQuestionCtrl"></param>
		private void ShowSelectedQidInfo(Questions ansQuestionCtrl) {
			// Each call uses a new worker, so switching questions quickly can leave several
			// downloads running; the check inside the Invoke keeps only the image of the question
			// that is still current.
			BackgroundWorker bgworker = new BackgroundWorker();
			bgworker.DoWork += (s, e) => {
				using (MemoryStream ms = Utility.DownLoadFileToMemoryStream(ansQuestionCtrl.url)) {
					try {
						if (this.InvokeRequired && !this.IsDisposed) {
							Invoke(new MethodInvoker(() => {
								// The image is copied out of the stream-backed bitmap, because a
								// GDI+ bitmap built from a stream needs that stream to stay open,
								// and this stream is disposed as soon as the work ends.
								if (ms != null && object.ReferenceEquals(ansQuestionCtrl, answerQuestion))
									using (Bitmap tmp = new Bitmap(ms))
										QuestionPic.Image = new Bitmap(tmp);
							}));
						}
					}
					finally {
						if (ms != null)
							ms.Dispose();
					}
				}
			};
			bgworker.RunWorkerAsync();
		}


		/// <summary>
		/// 更新测试界面资料
		/// </summary>
		private void bgGetRadomTestingQuestionWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			// Runs on the UI thread. e.Result is not read; success means the grid could be built
			// from questionMetaList.
			p_loading.Visible = false;
			if (GetVertifyTestQuestion()) {
				p_loading.Visible = false;
			}
			else {
				// On failure the alert is modal, and a VertifySetting control is then laid over
				// this one to fill it.
				FrmAlert f = new FrmAlert(AlertType.Toast, "获取题目数据", "网络异常，请稍后再试...");
				f.ShowDialog();
				VertifySetting vs = new VertifySetting();

				vs.Dock = DockStyle.Fill;
				vs.Parent = this;
				vs.Show();
				vs.BringToFront();   
			}
		}

		/// <summary>
		/// 后台获取随机题目
		/// </summary>
		private void bgGetRadomTestingQuestionWorker_DoWork(object sender, DoWorkEventArgs e) {

			getRadomQuestion = new GetRandomTestQuestion();//请求随机题号
			// The server is asked for 20 questions, matching the 1 to 20 loops used in scoring and
			// upload.
			getRadomQuestion.questionsNum = 20;
			HttpResponseResult result = TeacherFlatApi.GetRandomTestingQuestions(getRadomQuestion);
			if (result.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS) {
				if (result.finaleObj != null) {
					e.Result = result.finaleObj;
					// The records come from TeacherVertifyBll, not from result, and are written to
					// the cache file that each option click later rewrites.
					List<Questions> metaList = TeacherVertifyBll.GetRadonTestQuestionInfo(); ;
					// Replaced on the worker thread; when the request fails, the previous list is
					// kept.
					questionMetaList = metaList;
					string metaJson = JsonHelper.SerializeObject(metaList);
					File.WriteAllText(VertifyDataBll.VertifyDataTestQuestionsJsonFile, metaJson);
				}
				else {
					e.Result = null;
				}
			}
			else {
				e.Result = null;
			}	
		}
		/// <summary>
		/// 获取测试题目
		/// </summary>
		private bool GetVertifyTestQuestion() {
			tb_questionId.SuspendLayout();
			ClearQuestionIdCells();
			for (int r = 0; r < tb_questionId.RowCount; r++) {
				for (int c = 0; c < tb_questionId.ColumnCount; c++) {
					QuestionIdControl qidControl = new QuestionIdControl();
					Questions ansQuestion = new Questions();
					qidControl.Dock = DockStyle.Fill;
					qidControl.SetInTestReport(false);
					// Cells are numbered row by row, ten per row; e.g. r = 1, c = 3 gives 14.
					int key = r * 10 + c + 1;

					qidControl.SetQId(key.ToString());
					qidControl.Name = string.Format("{0}", c+1);
					qidControl.Tag = key;

					Questions metaQuestion = (questionMetaList.Find(p => p.indexQuestion == key));
					// A slot with no matching record aborts the build: partial cells are removed
					// and false is returned. If a cache file exists, it is deleted and a new fetch
					// is started.
					if (metaQuestion == null) {
						ClearQuestionIdCells();
						tb_questionId.ResumeLayout();
						if (File.Exists(VertifyDataBll.VertifyDataTestQuestionsJsonFile)) {
							File.Delete(VertifyDataBll.VertifyDataTestQuestionsJsonFile);
							RefreshQuestionList();
							return false;
						}
						return false;
					}
					// The cell gets a fresh Questions object filled from the record, so selections
					// reach questionMetaList only through the copy-back in OptionSelecte_Click.
					ansQuestion.indexQuestion = key;
					ansQuestion.id = metaQuestion.id;
					ansQuestion.url = metaQuestion.url;
					ansQuestion.answers = metaQuestion.answers;
					ansQuestion.style = metaQuestion.style;
					ansQuestion.difficulty = metaQuestion.difficulty;
					ansQuestion.analysis = metaQuestion.analysis;
					ansQuestion.teaAns = metaQuestion.teaAns;
					qidControl.SetQuestionIdInfo(ansQuestion);

					_questionIdCtrlList.Add(qidControl);
					qidControl.questionIdOnClickedEvent += ctrl_questionIdOnClickedEvent;
					tb_questionId.Controls.Add(qidControl, c, r);
					// Question 1 becomes current as soon as the grid is built, so the option panel
					// and image are never empty after loading.
					if (key == 1) {
						qidControl.SetSelected(true);
						ShowSelectedQidInfo(ansQuestion);
						ctrl_questionIdOnClickedEvent(ansQuestion, qidControl);
						if (ansQuestion.hasAnswered) {
							SetSelectionPanel(ansQuestion);
						}
						else {
							ReSetSelectionPanel(ansQuestion);
						}
						lbl_questionIndex.Text = string.Format("第{0}题,请选择:", ansQuestion.indexQuestion);//设置问题文字提示
					}
				}
			}
			tb_questionId.ResumeLayout();
			return true;
		}

		/// <summary>
		/// Removes each cell from the table before disposing it, then empties the list, so a
		/// rebuild never leaves stale cells or handlers behind.
		/// </summary>
		private void ClearQuestionIdCells() {
			foreach (QuestionIdControl old in _questionIdCtrlList) {
				tb_questionId.Controls.Remove(old);
				old.Dispose();
			}
			_questionIdCtrlList.Clear();
		}
		/// <summary>
		/// 提交
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSubmit_Click(object sender, EventArgs e) {
			if(sender == null)return;

			Questions question;
			//答题数
			dealCount = 0;
			// Counts answered questions among indexes 1 to 20. Fewer than the list size opens a
			// confirmation whose callback submits; otherwise the submission happens at once.
			for (int i = 1; i <= 20; i++) {
				question = questionMetaList.Find(p => (p.indexQuestion == i));
				if (question.hasAnswered) {
					dealCount++;
				}
			}
			
			if (dealCount < questionMetaList.Count) {//答题数小于20
				FrmSubmitConfirm submitConfirm = new FrmSubmitConfirm();
				submitConfirm.submitOclickHandleCallBack += submitConfirm_submitOclickHandleCallBack;
				submitConfirm.Show();
			}
			else {//答题数等于20，直接显示报告
				PostQestionTestingAnswerDetail();
			}
		}

		/// <summary>
		/// 上传结果至服务器
		/// </summary>
		private void PostQestionTestingAnswerDetail() {
			// Scoring runs first, setting checkResult on each question and rightNum, before the
			// answers are gathered in index order 1 to 20 and posted.
			PostQuestionStatus postresult = new PostQuestionStatus();
			postresult.accuracy = CalculateAccuracy();
			lisAns = new List<UpLoadAnswers>();
			Questions question;
			for (int index = 1; index <= 20; index++) {
				question = questionMetaList.Find(p => (p.indexQuestion == index));
				lisAns.Add(question.GetUploadAnswer());
			}
			postresult.answers = lisAns;
			HttpResponseResult result = TeacherFlatApi.PostTestingQuestionStatus(postresult);
			// A failed upload shows an alert and returns, leaving the test open for another
			// attempt.
			if (result.CurrentErrorType != ErrorCode.SUCCESS) {
				FrmAlert f = new FrmAlert(AlertType.Toast, "上传题目作答情况", "网络异常，请稍后再试...");
				f.ShowDialog();
				return;
			}
			
			VertifyReport report = new VertifyReport(questionMetaList, postresult.accuracy, postresult);
			report.SetStaticsInformation(questionMetaList.Count(), rightNum);
			report.Dock = DockStyle.Fill;
			report.Parent = this;
			string tip;
			// 0.8 is the pass mark: 16 of 20 correct gives 0.8 and passes, while 15 gives 0.75,
			// fails and shows the test-again button on the report.
			if (postresult.accuracy < 0.8) {
				tip = string.Format("该次测试未通过！请再次测试！");
				Graphics graphs = this.CreateGraphics();
				Font fontlbl = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
				SizeF lblsizef = graphs.MeasureString(tip, fontlbl);
				ToastShowControl.ShowToast(ToastType.None,tip,lblsizef, Color.FromArgb(125, 0, 0, 0), Color.White);
				report.SetTestAgainBtn(true);
			}
			else if (postresult.accuracy >= 0.8) {
				tip = string.Format("恭喜您！已通过！");
				Graphics graphs = this.CreateGraphics();
				Font fontlbl = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
				SizeF lblsizef = graphs.MeasureString(tip, fontlbl);
				ToastShowControl.ShowToast(ToastType.None, tip, lblsizef, Color.FromArgb(125, 0, 0, 0), Color.White);
				report.SetTestAgainBtn(false);
			}
			report.Show();
			report.BringToFront();
			// The cache is removed after the report is shown, so the next test fetches a new set.
			File.Delete(VertifyDataBll.VertifyDataTestQuestionsJsonFile);
		}

		private void submitConfirm_submitOclickHandleCallBack() {
			// The confirmation dialog may call back from another thread, so the method re-enters
			// itself on the UI thread through Invoke.
			if (this.InvokeRequired) {
				Invoke(new MethodInvoker(() => {
					submitConfirm_submitOclickHandleCallBack(); }));
			}
			else {
				PostQuestionStatus postresult = new PostQuestionStatus();
				postresult.accuracy = CalculateAccuracy();
				lisAns = new List<UpLoadAnswers>();
				Questions question;
				for (int index = 1; index <= 20 ; index++ ) {
					question = questionMetaList.Find(p => (p.indexQuestion == index));
					lisAns.Add(question.GetUploadAnswer());
				}
				postresult.answers = lisAns;
				HttpResponseResult result = TeacherFlatApi.PostTestingQuestionStatus(postresult);
				// Unlike a direct submit, an upload failure here is only written to the console;
				// the report is shown either way.
				if (result.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS) {
					if (result.finaleObj != null) {
						System.Console.WriteLine("上传题目作答情况成功...");
					}
					else {
						System.Console.WriteLine(string.Format("上传题目作答情况:{0}", result.msg));
					}
				}
				else {
					System.Console.WriteLine(string.Format("上传题目作答情况:{0}", result.msg));
				}
				VertifyReport report = new VertifyReport(questionMetaList,postresult.accuracy, postresult);
				report.SetStaticsInformation(questionMetaList.Count(),rightNum);
				report.Dock = DockStyle.Fill;
				report.Parent = this;
				string tip;
				if (postresult.accuracy < 0.8) {
					tip = string.Format("该次测试未通过！请再次测试！");
					Graphics graphs = this.CreateGraphics();
					Font fontlbl = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
					SizeF lblsizef = graphs.MeasureString(tip, fontlbl);
					ToastShowControl.ShowToast(ToastType.None, tip, lblsizef, Color.FromArgb(125, 0, 0, 0), Color.White);
					report.SetTestAgainBtn(true);
				}
				else if (postresult.accuracy >= 0.8) {
					tip = string.Format("恭喜您！已通过！");
					Graphics graphs = this.CreateGraphics();
					Font fontlbl = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
					SizeF lblsizef = graphs.MeasureString(tip, fontlbl);
					ToastShowControl.ShowToast(ToastType.None, tip, lblsizef, Color.FromArgb(125, 0, 0, 0), Color.White);
					report.SetTestAgainBtn(false);
				}
				report.Show();
				report.BringToFront();
				File.Delete(VertifyDataBll.VertifyDataTestQuestionsJsonFile);
			}
		}
		
		/// <summary>
		/// 计算提交题目的正确率
		/// </summary>
		private double CalculateAccuracy() {
			Questions question;
			rightNum = 0;
			for (int i = 1; i <= 20; i++) {
				question = questionMetaList.Find(p => (p.indexQuestion == i));
				string ans1;
				string ans2;
				if (question.hasAnswered) {
					// Both answer sets are reduced to distinct letters, sorted and upper-cased
					// before comparing; e.g. C, A, A becomes "AC" and matches a key of A and C.
					ans1 = string.Join("", question.teaAns.Distinct().OrderBy(x => x)).ToUpper();
					ans2 = string.Join("", question.answers.Distinct().OrderBy(x => x)).ToUpper();//去重按A、B、C、D排序
					if (ans1.Equals(ans2)) {
						rightNum++;
						question.checkResult = CheckQuestionResult.RIGHT;
					}
					else {
						question.checkResult = CheckQuestionResult.FAULT;
					}
				}
				else {
					// An unanswered question counts as wrong.
					question.checkResult = CheckQuestionResult.FAULT;
				}
			}
			// Divides by the list size, e.g. 17 right of 20 gives 0.85.
			percent = (double)rightNum / (double)questionMetaList.Count;
			return percent;
		}
		
		/// <summary>
		/// 多选选中事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OptionSelecte_Click(object sender, EventArgs e) {
			// Each option button's Name is the letter stored in teaAns.
			SkinButton tmpPictureBox = sender as SkinButton;
			// Flipping the Tag paints a tick at once, but SetSelectionPanel below repaints all
			// four options from teaAns, so teaAns decides the final icons.
			if (tmpPictureBox.Tag.GetType() == typeof(bool)) {
				bool tmpbool = (bool)tmpPictureBox.Tag;

				if (tmpbool) {
					SetSelectBackImge(tmpPictureBox, 1);
				}
				else {
					SetSelectBackImge(tmpPictureBox, 0);
				}
				tmpPictureBox.Tag = !tmpbool;
			}
			if (answerQuestion.teaAns == null) {
				answerQuestion.teaAns = new List<string>();
			}
			// The list entry that mirrors the current question, found by index; the current
			// question itself is a separate copy.
			Questions question = questionMetaList.Find(p => (p.indexQuestion == answerQuestion.indexQuestion));
			// A style of 1 means single choice: clicking the chosen letter clears it, and clicking
			// another letter replaces it.
			if (answerQuestion.style == 1) {//单选
				if (answerQuestion.teaAns.Contains(tmpPictureBox.Name)) {
					answerQuestion.teaAns.Clear();
				}
				else {
					answerQuestion.teaAns.Clear();
					answerQuestion.teaAns.Add(tmpPictureBox.Name);
				}
				SetSelectionPanel(answerQuestion);
				if (question != null) {
					question.teaAns = answerQuestion.teaAns;
				}
				// Every change is saved to the cache file right away.
				JsonHelper.SerializeObjectToJsonFile(questionMetaList, VertifyDataBll.VertifyDataTestQuestionsJsonFile);

				// A jump only happens when the question now counts as answered, so clearing a
				// choice stays on the same question.
				if (!question.hasAnswered) return;
				BackgroundWorker bgdelaygo = new BackgroundWorker();
				bgdelaygo.DoWork += (s, r) => {
					// The delay runs on the worker thread, so the UI stays responsive; the jump
					// itself runs on the UI thread through Invoke.
					System.Threading.Thread.Sleep(400);
					this.Invoke(new MethodInvoker(() => {
						int id = -1;
						Questions tmpanswerQuestion = null;
						// Finds the lowest unanswered index. If every question is answered, id
						// stays -1, no cell matches and the view does not move.
						for (int i = 1; i <= questionMetaList.Count; i++) {
							tmpanswerQuestion = questionMetaList.Find(p => (p.indexQuestion == i));
							if (!tmpanswerQuestion.hasAnswered) {
								id = i;
								break;
							}
						}
						foreach (var item in _questionIdCtrlList) {
							if ((int)item.Tag == id && tmpanswerQuestion.indexQuestion == id) {
								item.SetSelected(true);
								ctrl_questionIdOnClickedEvent(tmpanswerQuestion, item);
								break;
							}
						}
					}));
				};
				bgdelaygo.RunWorkerAsync();
			}
			else {//多选
				// Multiple choice toggles only the clicked letter.
				if (answerQuestion.teaAns.Contains(tmpPictureBox.Name)) {
					answerQuestion.teaAns.Remove(tmpPictureBox.Name);
				}
				else {
					answerQuestion.teaAns.Add(tmpPictureBox.Name);
				}
				SetSelectionPanel(answerQuestion);
				if (question != null) {
					question.teaAns = answerQuestion.teaAns;
				}
				JsonHelper.SerializeObjectToJsonFile(questionMetaList, VertifyDataBll.VertifyDataTestQuestionsJsonFile);
			}
		}

		/// <summary>
		/// 设置勾选背景色
		/// </summary>
		/// <param name="selectPic"></param>
		/// <param name="status"></param>
		private void SetSelectBackImge(SkinButton selectPic, int status) {
			// A status of 0 shows the plain circle and any other value shows the tick; a sender
			// other than the four option buttons changes nothing.
			if (selectPic == A) {
				if (status == 0) {
					A.Image = Resources.test_icon_circle_default;
				}
				else {
					A.Image = Resources.test_icon_choice;
				}
			}
			else if (selectPic == B) {
				if (status == 0) {
					B.Image = Resources.test_icon_circle_default;
				}
				else {
					B.Image = Resources.test_icon_choice;
				}
			}
			else if (selectPic == C) {
				if (status == 0) {
					C.Image = Resources.test_icon_circle_default;
				}
				else {
					C.Image = Resources.test_icon_choice;
				}
			}
			else if (selectPic == D) {
				if (status == 0) {
					D.Image = Resources.test_icon_circle_default;
				}
				else {
					D.Image = Resources.test_icon_choice;
				}
			}
		}

		private void tb_questionId_SizeChanged(object sender, EventArgs e) {
			// Cell refresh is skipped while the control has no area.
			if (this.Width > 0 && this.Height > 0) {
				for (int i = 0; i < _questionIdCtrlList.Count; i++) {
					_questionIdCtrlList[i].RefreshTbQid();
				}
			}
		}
	}
}
