/*
 * Builds a post-lesson dialog in code and wires its five star buttons, two placeholder text boxes
 * and eight problem checkboxes to handlers. On construction it lights three stars, then fetches
 * the last rating on a worker thread and applies it back on the UI thread. Star state lives in
 * each star button's Tag, and each text box has a first-click flag that records whether its
 * placeholder is still present. Submit reads both, checks the comment, then starts the judgement
 * upload and the optional problem report. The checkbox panel caps selection at two by toggling the
 * native disabled style.
 */
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.Properties;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.View.ClassRoom_old
{
    /// <summary>
    /// Dialog shown after a lesson. It rates the student with one to five stars plus a comment, and
    /// optionally reports up to two in-lesson problems. Both reports are posted in the background
    /// and the dialog closes without waiting for either.
    /// </summary>
    public class FrmEvaluateStudent6040 : CCSkinMain
    {
        [System.Runtime.InteropServices.DllImport("user32.dll ", EntryPoint = "SetWindowLong")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int wndproc);

        [System.Runtime.InteropServices.DllImport("user32.dll ", EntryPoint = "GetWindowLong")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        /// <summary>
        /// Index passed to GetWindowLong and SetWindowLong that selects the window style value.
        /// </summary>
        public const int GWL_STYLE = (-16);
        /// <summary>
        /// Style bit that makes a window ignore mouse and keyboard input.
        /// </summary>
        public const int WS_DISABLED = 0x8000000;

        /// <summary>
        /// Order matters: index + 1 is the star count, so the names must run from first to fifth.
        /// </summary>
        List<string> btnNamelist = new List<string>();

        /// <summary>
        /// True until the first mouse-down on textBox_evaluation. While true, the box still holds
        /// the designer placeholder and submit refuses it.
        /// </summary>
        bool evaluatinTextBoxFirstFlag = true;
        /// <summary>
        /// Same role for textBox_exception. While true, getFeedbackErrorInfo sends an empty
        /// description instead of the placeholder.
        /// </summary>
        bool errorTextBoxFirstFlag = true;

        public FrmEvaluateStudent6040()
        {
            // Must run first, because every later step looks up controls that it creates.
            InitializeComponent();
            initStarButton();
            // Started after the three-star default is set, so a rating that loads later overwrites
            // the default.
            doOnLoadRecentJudgement();
        }

        private void initStarButton()
        {
            // These strings must match the designer Name values, because lookups go through
            // Controls.Find by name.
            string[] s = { "btn_starFirst", "btn_starSecond", "btn_starThird", "btn_starFourth", "btn_starFifth" };
            btnNamelist.AddRange(s);

            // Shows three stars until the last rating loads. The designer images already show the
            // first three stars yellow.
            setCurrentStarNum(3);
        }
        private void doOnLoadRecentJudgement()
        {
            // A new worker is created for each call and is not kept in a field.
            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += (s, e) =>
            {
                RecentJudgement recentJudgement = new RecentJudgement();
                // Runs on the worker thread, so it must not touch any control.
                HttpResponseResult ret = TeacherFlatApi.GetTeacherRecentJudgement(Global.g_quavirixId);
                // A null finaleObj is handled like an error, so the completion handler never
                // receives a null judgement.
                if (ret.CurrentErrorType == SynerelApi.ErrorCode.SUCCESS && ret.finaleObj != null)
                {
                    recentJudgement = (RecentJudgement)ret.finaleObj;
                    e.Result = recentJudgement;
                }
                else
                {
                    // On any error the completion handler keeps the default three stars and the
                    // placeholder text.
                    e.Result = null;
                }
            };
            // Raised on the UI thread, because the worker was started from it, so controls can be
            // changed here.
            bgWorker.RunWorkerCompleted += (s, e) =>
            {
                // The dialog may already be closed when the request finishes.
                if (e.Result == null || IsDisposed)
                    return;
                RecentJudgement recentJudgement = e.Result as RecentJudgement;
                if (!string.IsNullOrEmpty(recentJudgement.judgementComment)) 
                {
                    // Clearing the flag lets a loaded comment pass the length check in
                    // btn_submit_Click without the box being clicked.
                    evaluatinTextBoxFirstFlag = false;
                    // Black text marks the box as holding real content rather than the grey
                    // placeholder.
                    textBox_evaluation.ForeColor = Color.Black;
                    textBox_evaluation.Text = recentJudgement.judgementComment;
                } 
                int starNum = recentJudgement.judgementScore;
                // The server score is not clamped. Zero or less shows all grey, and five or more
                // shows all yellow.
                setCurrentStarNum(starNum);
            };
            bgWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Counts lit Tags instead of finding the last lit star. This works because
        /// setCurrentStarNum always lights a leading run. After a click on the fourth star the Tags
        /// read true, true, true, true, false, which gives 4. A server score of 0 gives 0, and that
        /// value is posted.
        /// </summary>
        private int getCurrentStarNum()
        {
            int nRet = 0;
            // The bound comes from the panel but the lookup uses btnNamelist. The panel must hold
            // exactly the five named buttons.
            for (int nIndex = 0; nIndex < panelStars.Controls.Count; nIndex++)
            {
                // With searchAllChildren false, only direct children of panelStars are searched.
                // btns[0] assumes exactly one match per name.
                Control[] btns = panelStars.Controls.Find(btnNamelist[nIndex], false);
                Button btn = btns[0] as Button;
                // Tag holds the lit state that setCurrentStarNum wrote, not the image.
                if ((bool)btn.Tag)
                    nRet++;
            }
            return nRet;
        }

        /// <summary>
        /// Writes both the image and the Tag, so what is shown and what getCurrentStarNum counts
        /// stay in step.
        /// </summary>
        private void setCurrentStarNum(int starNum)
        {
            // Lights indexes 0..starNum-1. For example, 3 lights indexes 0, 1 and 2.
            int starBalanceNum = starNum - 1;
            for (int nIndex = 0; nIndex < btnNamelist.Count; nIndex++)
            {
                Control[] btns = panelStars.Controls.Find(btnNamelist[nIndex], false);
                Button btn = btns[0] as Button;

                // For starNum 7, starBalanceNum is 6 and every index qualifies. For starNum 0 it
                // is -1 and no index does.
                if (nIndex <= starBalanceNum)
                {
                    btn.Image = Resources.starYellow;
                    btn.Tag = true;
                }
                else
                {
                    btn.Image = Resources.starGrey;
                    btn.Tag = false;
                }
            }
        }

        private void doOnUploadJudgement()
        {
            // The values are read here on the UI thread before the worker starts, while the
            // controls still exist.
            Judgement jg = new Judgement();
            jg.quavirixId = Global.g_quavirixId;
            // The score is taken from the button Tags at the moment of submit, not from the rating
            // that was loaded.
            jg.teacherJudgementScore = getCurrentStarNum();
            jg.teacherJudgementComment = textBox_evaluation.Text;

            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += (s, e) =>
            {
                // Runs on a pool thread and uses only the captured jg, never a control.
                HttpResponseResult ret = TeacherFlatApi.PostJudgeMent(jg);
            };
            bgWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Reads the checkbox states and the exception text on the UI thread. The result is handed
        /// whole to the upload worker.
        /// </summary>
        private ErrorReportBody getFeedbackErrorInfo()
        {
            ErrorReportBody errorInfo = new ErrorReportBody();
            errorInfo.quavirixId = Global.g_quavirixId;
            errorInfo.errReportPoints = new List<int>();
            // Trim makes a whitespace-only description empty, and doOnUploadErrorInfo then counts
            // it as nothing to report.
            errorInfo.errReportDescription = errorTextBoxFirstFlag ? string.Empty : textBox_exception.Text.Trim();
            // Every control in this panel is cast to CheckBox, so the panel may hold nothing else.
            foreach (CheckBox chk in panel_fudaoErrorInfo.Controls)
            {
                if (chk.Checked)
                {
                    //获取错误信息的枚举值
                    SessionError sessionError = getFufaoErrTypeByDesption(chk.Text.Trim());
                    // The checkbox handler caps ticks at two, so this list normally holds zero to
                    // two values.
                    errorInfo.errReportPoints.Add((int)sessionError);
                }
            }

            return errorInfo;
        }

        /// <summary>
        /// Matches a checkbox label against each enum description. A label with no match falls back
        /// to ERROR_EIGHT, so renaming a label silently changes what gets reported.
        /// </summary>
        private SessionError getFufaoErrTypeByDesption(string desption)
        {
            // Returns the first enum value whose description equals the trimmed label exactly.
            foreach (SessionError sessionErr in Enum.GetValues(typeof(SessionError)))
            {
                if (EnumHelper.GetDescription(sessionErr, true) == desption)
                    return sessionErr;
            }
            return SessionError.ERROR_EIGHT;
        }

        /// <summary>
        /// Posts nothing when no box is ticked and the description is empty or still the
        /// placeholder. One ticked box with the placeholder untouched is posted with an empty
        /// description.
        /// </summary>
        private void doOnUploadErrorInfo()
        {
            ErrorReportBody errorInfo = getFeedbackErrorInfo();
            // While errorTextBoxFirstFlag is true, the box still holds the placeholder, so the
            // description is treated as empty.
            if (errorInfo.errReportPoints.Count == 0 && (errorTextBoxFirstFlag || string.IsNullOrEmpty(errorInfo.errReportDescription)))
            {
                //如果课中异常为未选中则不上传；
                return;
            }

            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += (s, e) =>
            {
                HttpResponseResult ret = TeacherFlatApi.PostErrorReport(errorInfo); //课中异常
            };
            bgWorker.RunWorkerAsync();

        }

        /// <summary>
        /// Runs the validation, the judgement upload, the problem report and the close in that
        /// order. Both uploads capture their data before the dialog closes.
        /// </summary>
        private void btn_submit_Click(object sender, EventArgs e)
        {
            // The flag check comes first because the placeholder itself is longer than five
            // characters. Length counts UTF-16 characters and is not trimmed, so five Chinese
            // characters or five spaces pass.
            if (evaluatinTextBoxFirstFlag || string.IsNullOrEmpty(textBox_evaluation.Text) || textBox_evaluation.Text.Length < 5)
            {
                ToastShowControl.ShowToast(ToastType.Error, "评论字数不足5字，请重新输入！", null, ShowLocation.CenterParent, 2);
                return;
            }
            doOnUploadJudgement(); //上传教师对学生的评分和评论

            doOnUploadErrorInfo(); //上传课中异常

            // Closing does not cancel the uploads, and their results are never read.
            this.Close();
        }

        private void btn_star_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;
            Button btn = sender as Button;
            // Skips any button whose name is not in btnNamelist, because IndexOf would return -1
            // and the handler would set zero stars.
            if (!btnNamelist.Contains(btn.Name))
                return;

            // For example, the third star (index 2) sets three stars.
            int num = btnNamelist.IndexOf(btn.Name) + 1;
            setCurrentStarNum(num);
        }

        /// <summary>
        /// Clearing the flag here is the only way a typed comment can pass the check in
        /// btn_submit_Click, unless a saved comment was loaded.
        /// </summary>
        private void textBox_evaluation_MouseDown(object sender, MouseEventArgs e)
        {
            if (evaluatinTextBoxFirstFlag)
            {
                textBox_evaluation.Text = "";
                evaluatinTextBoxFirstFlag = false;
            }
            // Darkens the text on every mouse-down, not only the first.
            textBox_evaluation.ForeColor = Color.FromArgb(51, 51, 51);
        }

        /// <summary>
        /// Recounts ticked boxes on every change instead of keeping a counter, so the result does
        /// not depend on the order of events.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            int selectedCount = 0;
            foreach (CheckBox chkbox in panel_fudaoErrorInfo.Controls)
            {
                if (chkbox.Checked)
                    selectedCount++;
            }
            // With two boxes ticked, every unticked box is disabled, which caps the selection at
            // two. Any other count re-enables all of them.
            if (selectedCount == 2)
            {
                // For example, ticking a second box disables the other six. Unticking one drops
                // the count to 1, and the else branch re-enables all eight.
                foreach (CheckBox chkbox in panel_fudaoErrorInfo.Controls)
                {
                    if (!chkbox.Checked)
                        SetControlEnabled(chkbox, false);
                }
            }
            else
            {
                foreach (CheckBox chkbox in panel_fudaoErrorInfo.Controls)
                {
                    // Clearing an already cleared bit has no effect, so re-enabling every box on
                    // each change causes no harm.
                    SetControlEnabled(chkbox, true);
                }
            }

        }

        /// <summary>
        /// Same first-click rule as textBox_evaluation_MouseDown. Clearing the flag lets
        /// getFeedbackErrorInfo send the typed text.
        /// </summary>
        private void textBox_exception_MouseDown(object sender, MouseEventArgs e)
        {
            if (errorTextBoxFirstFlag)
            {
                textBox_exception.Text = "";
                errorTextBoxFirstFlag = false;
            }
            textBox_exception.ForeColor = Color.FromArgb(51, 51, 51);
        }

        private void FrmEvaluateStudent6040_Activated(object sender, EventArgs e)
        {
            // Moves focus to the title so neither text box takes focus when the dialog activates.
            lbl_title.Focus();
        }

        private void panel_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Single left clicks only. The call sends WM_SYSCOMMAND with SC_MOVE | HTCAPTION
            // (0xF012) so the title bar drags the window.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                // Releases the mouse so the system move loop started by the next message can take
                // it.
                Win32.ReleaseCapture();
                Win32.SendMessage(this.Handle, 0x0112, 0xF012, 0);
            }
        }

        /// <summary>
        /// Shared Paint handler for both text-input panels. It draws a one-pixel grey solid border
        /// around the client area.
        /// </summary>
        private void panel_TextInput_Paint(object sender, PaintEventArgs e)
        {
            Panel panel = sender as Panel;
            ControlPaint.DrawBorder(e.Graphics, panel.ClientRectangle,
                        Color.FromArgb(230, 230, 230),
                        ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Sets or clears the native WS_DISABLED style bit directly instead of going through
        /// Control.Enabled.
        /// </summary>
        public static void SetControlEnabled(Control c, bool enabled)
        {
            if (enabled)
                SetWindowLong(c.Handle, GWL_STYLE, ~WS_DISABLED & GetWindowLong(c.Handle, GWL_STYLE));
            else
                SetWindowLong(c.Handle, GWL_STYLE, WS_DISABLED + GetWindowLong(c.Handle, GWL_STYLE));
        }

        /// <summary>
        /// Holds designer components and is disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the dialog in code. It gives panelStars only the five star buttons, with the
        /// first three yellow, and gives panel_fudaoErrorInfo only the eight checkboxes. Their Text
        /// values are what getFufaoErrTypeByDesption matches against the enum descriptions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_topBar = new System.Windows.Forms.Panel();
            this.lbl_title = new System.Windows.Forms.Label();
            this.lbl_starHint = new System.Windows.Forms.Label();
            this.lbl_evaluationHint = new System.Windows.Forms.Label();
            this.panel_evaluateTextInput = new System.Windows.Forms.Panel();
            this.textBox_evaluation = new CCWin.SkinControl.SkinWaterTextBox();
            this.panel_evalution = new System.Windows.Forms.Panel();
            this.panelStars = new System.Windows.Forms.Panel();
            this.btn_starFifth = new System.Windows.Forms.Button();
            this.btn_starFourth = new System.Windows.Forms.Button();
            this.btn_starThird = new System.Windows.Forms.Button();
            this.btn_starSecond = new System.Windows.Forms.Button();
            this.btn_starFirst = new System.Windows.Forms.Button();
            this.panel_error = new System.Windows.Forms.Panel();
            this.panel_errorTextInput = new System.Windows.Forms.Panel();
            this.textBox_exception = new CCWin.SkinControl.SkinWaterTextBox();
            this.panel_fudaoErrorInfo = new System.Windows.Forms.Panel();
            this.skinCheckBox8 = new CCWin.SkinControl.SkinCheckBox();
            this.skinCheckBox7 = new CCWin.SkinControl.SkinCheckBox();
            this.skinCheckBox4 = new CCWin.SkinControl.SkinCheckBox();
            this.skinCheckBox5 = new CCWin.SkinControl.SkinCheckBox();
            this.skinCheckBox6 = new CCWin.SkinControl.SkinCheckBox();
            this.skinCheckBox3 = new CCWin.SkinControl.SkinCheckBox();
            this.skinCheckBox2 = new CCWin.SkinControl.SkinCheckBox();
            this.skinCheckBox1 = new CCWin.SkinControl.SkinCheckBox();
            this.lbl_exceptionTip = new System.Windows.Forms.Label();
            this.lbl_exceptionHint = new System.Windows.Forms.Label();
            this.btn_submit = new CCWin.SkinControl.SkinButton();
            this.panel_bottom = new System.Windows.Forms.Panel();
            this.panel_topBar.SuspendLayout();
            this.panel_evaluateTextInput.SuspendLayout();
            this.panel_evalution.SuspendLayout();
            this.panelStars.SuspendLayout();
            this.panel_error.SuspendLayout();
            this.panel_errorTextInput.SuspendLayout();
            this.panel_fudaoErrorInfo.SuspendLayout();
            this.panel_bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_topBar
            // 
            this.panel_topBar.BackColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.panel_topBar.Controls.Add(this.lbl_title);
            this.panel_topBar.Location = new System.Drawing.Point(0, 0);
            this.panel_topBar.Name = "panel_topBar";
            this.panel_topBar.Size = new System.Drawing.Size(473, 38);
            this.panel_topBar.TabIndex = 55;
            this.panel_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_topBar_MouseDown);
            // 
            // lbl_title
            // 
            this.lbl_title.AutoSize = true;
            this.lbl_title.BackColor = System.Drawing.Color.FromArgb(29, 173, 246);
            this.lbl_title.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_title.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_title.ForeColor = System.Drawing.Color.White;
            this.lbl_title.Location = new System.Drawing.Point(16, 8);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(79, 20);
            this.lbl_title.TabIndex = 35;
            this.lbl_title.Text = "本节课评价";
            // 
            // lbl_starHint
            // 
            this.lbl_starHint.AutoSize = true;
            this.lbl_starHint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_starHint.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_starHint.Location = new System.Drawing.Point(16, 24);
            this.lbl_starHint.Name = "lbl_starHint";
            this.lbl_starHint.Size = new System.Drawing.Size(79, 20);
            this.lbl_starHint.TabIndex = 56;
            this.lbl_starHint.Text = "给学生打分";
            // 
            // lbl_evaluationHint
            // 
            this.lbl_evaluationHint.AutoSize = true;
            this.lbl_evaluationHint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_evaluationHint.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_evaluationHint.Location = new System.Drawing.Point(16, 64);
            this.lbl_evaluationHint.Name = "lbl_evaluationHint";
            this.lbl_evaluationHint.Size = new System.Drawing.Size(79, 20);
            this.lbl_evaluationHint.TabIndex = 57;
            this.lbl_evaluationHint.Text = "本节课评语";
            // 
            // panel_evaluateTextInput
            // 
            this.panel_evaluateTextInput.Controls.Add(this.textBox_evaluation);
            this.panel_evaluateTextInput.Location = new System.Drawing.Point(20, 94);
            this.panel_evaluateTextInput.Name = "panel_evaluateTextInput";
            this.panel_evaluateTextInput.Size = new System.Drawing.Size(430, 100);
            this.panel_evaluateTextInput.TabIndex = 59;
            this.panel_evaluateTextInput.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_TextInput_Paint);
            // 
            // textBox_evaluation
            // 
            this.textBox_evaluation.BackColor = System.Drawing.Color.White;
            this.textBox_evaluation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_evaluation.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBox_evaluation.ForeColor = System.Drawing.Color.FromArgb(177, 177, 177);
            this.textBox_evaluation.Location = new System.Drawing.Point(10, 10);
            this.textBox_evaluation.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_evaluation.Multiline = true;
            this.textBox_evaluation.Name = "textBox_evaluation";
            this.textBox_evaluation.Size = new System.Drawing.Size(410, 80);
            this.textBox_evaluation.TabIndex = 100;
            this.textBox_evaluation.Text = "请填写对学生课堂学习情况及整体表现的评价，此次填写后，将同步到课程日志中。";
            this.textBox_evaluation.WaterColor = System.Drawing.Color.FromArgb(177, 177, 177);
            this.textBox_evaluation.WaterText = "";
            this.textBox_evaluation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBox_evaluation_MouseDown);
            // 
            // panel_evalution
            // 
            this.panel_evalution.Controls.Add(this.panelStars);
            this.panel_evalution.Controls.Add(this.panel_evaluateTextInput);
            this.panel_evalution.Controls.Add(this.lbl_starHint);
            this.panel_evalution.Controls.Add(this.lbl_evaluationHint);
            this.panel_evalution.Location = new System.Drawing.Point(0, 38);
            this.panel_evalution.Name = "panel_evalution";
            this.panel_evalution.Size = new System.Drawing.Size(473, 210);
            this.panel_evalution.TabIndex = 60;
            // 
            // panelStars
            // 
            this.panelStars.Controls.Add(this.btn_starFifth);
            this.panelStars.Controls.Add(this.btn_starFourth);
            this.panelStars.Controls.Add(this.btn_starThird);
            this.panelStars.Controls.Add(this.btn_starSecond);
            this.panelStars.Controls.Add(this.btn_starFirst);
            this.panelStars.Location = new System.Drawing.Point(353, 26);
            this.panelStars.Name = "panelStars";
            this.panelStars.Size = new System.Drawing.Size(103, 21);
            this.panelStars.TabIndex = 60;
            // 
            // btn_starFifth
            // 
            this.btn_starFifth.BackColor = System.Drawing.Color.Transparent;
            this.btn_starFifth.FlatAppearance.BorderSize = 0;
            this.btn_starFifth.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_starFifth.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_starFifth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_starFifth.Image = Resources.starGrey;
            this.btn_starFifth.Location = new System.Drawing.Point(80, 4);
            this.btn_starFifth.Name = "btn_starFifth";
            this.btn_starFifth.Size = new System.Drawing.Size(13, 13);
            this.btn_starFifth.TabIndex = 4;
            this.btn_starFifth.UseVisualStyleBackColor = false;
            this.btn_starFifth.Click += new System.EventHandler(this.btn_star_Click);
            // 
            // btn_starFourth
            // 
            this.btn_starFourth.BackColor = System.Drawing.Color.Transparent;
            this.btn_starFourth.FlatAppearance.BorderSize = 0;
            this.btn_starFourth.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_starFourth.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_starFourth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_starFourth.Image = Resources.starGrey;
            this.btn_starFourth.Location = new System.Drawing.Point(61, 4);
            this.btn_starFourth.Name = "btn_starFourth";
            this.btn_starFourth.Size = new System.Drawing.Size(13, 13);
            this.btn_starFourth.TabIndex = 3;
            this.btn_starFourth.UseVisualStyleBackColor = false;
            this.btn_starFourth.Click += new System.EventHandler(this.btn_star_Click);
            // 
            // btn_starThird
            // 
            this.btn_starThird.BackColor = System.Drawing.Color.Transparent;
            this.btn_starThird.FlatAppearance.BorderSize = 0;
            this.btn_starThird.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_starThird.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_starThird.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_starThird.Image = Resources.starYellow;
            this.btn_starThird.Location = new System.Drawing.Point(42, 4);
            this.btn_starThird.Name = "btn_starThird";
            this.btn_starThird.Size = new System.Drawing.Size(13, 13);
            this.btn_starThird.TabIndex = 2;
            this.btn_starThird.UseVisualStyleBackColor = false;
            this.btn_starThird.Click += new System.EventHandler(this.btn_star_Click);
            // 
            // btn_starSecond
            // 
            this.btn_starSecond.BackColor = System.Drawing.Color.Transparent;
            this.btn_starSecond.FlatAppearance.BorderSize = 0;
            this.btn_starSecond.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_starSecond.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_starSecond.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_starSecond.Image = Resources.starYellow;
            this.btn_starSecond.Location = new System.Drawing.Point(23, 4);
            this.btn_starSecond.Name = "btn_starSecond";
            this.btn_starSecond.Size = new System.Drawing.Size(13, 13);
            this.btn_starSecond.TabIndex = 1;
            this.btn_starSecond.UseVisualStyleBackColor = false;
            this.btn_starSecond.Click += new System.EventHandler(this.btn_star_Click);
            // 
            // btn_starFirst
            // 
            this.btn_starFirst.BackColor = System.Drawing.Color.Transparent;
            this.btn_starFirst.FlatAppearance.BorderSize = 0;
            this.btn_starFirst.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_starFirst.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btn_starFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_starFirst.Image = Resources.starYellow;
            this.btn_starFirst.Location = new System.Drawing.Point(4, 4);
            this.btn_starFirst.Name = "btn_starFirst";
            this.btn_starFirst.Size = new System.Drawing.Size(13, 13);
            this.btn_starFirst.TabIndex = 0;
            this.btn_starFirst.UseVisualStyleBackColor = false;
            this.btn_starFirst.Click += new System.EventHandler(this.btn_star_Click);
            // 
            // panel_error
            // 
            this.panel_error.Controls.Add(this.panel_errorTextInput);
            this.panel_error.Controls.Add(this.panel_fudaoErrorInfo);
            this.panel_error.Controls.Add(this.lbl_exceptionTip);
            this.panel_error.Controls.Add(this.lbl_exceptionHint);
            this.panel_error.Location = new System.Drawing.Point(0, 248);
            this.panel_error.Name = "panel_error";
            this.panel_error.Size = new System.Drawing.Size(473, 230);
            this.panel_error.TabIndex = 61;
            // 
            // panel_errorTextInput
            // 
            this.panel_errorTextInput.Controls.Add(this.textBox_exception);
            this.panel_errorTextInput.Location = new System.Drawing.Point(20, 128);
            this.panel_errorTextInput.Name = "panel_errorTextInput";
            this.panel_errorTextInput.Size = new System.Drawing.Size(430, 100);
            this.panel_errorTextInput.TabIndex = 60;
            this.panel_errorTextInput.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_TextInput_Paint);
            // 
            // textBox_exception
            // 
            this.textBox_exception.BackColor = System.Drawing.Color.White;
            this.textBox_exception.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_exception.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.textBox_exception.ForeColor = System.Drawing.Color.FromArgb(177, 177, 177);
            this.textBox_exception.Location = new System.Drawing.Point(10, 10);
            this.textBox_exception.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_exception.Multiline = true;
            this.textBox_exception.Name = "textBox_exception";
            this.textBox_exception.Size = new System.Drawing.Size(410, 80);
            this.textBox_exception.TabIndex = 58;
            this.textBox_exception.Text = "详情描述或其它问题";
            this.textBox_exception.WaterColor = System.Drawing.Color.FromArgb(177, 177, 177);
            this.textBox_exception.WaterText = "";
            this.textBox_exception.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBox_exception_MouseDown);
            // 
            // panel_fudaoErrorInfo
            // 
            this.panel_fudaoErrorInfo.Controls.Add(this.skinCheckBox8);
            this.panel_fudaoErrorInfo.Controls.Add(this.skinCheckBox7);
            this.panel_fudaoErrorInfo.Controls.Add(this.skinCheckBox4);
            this.panel_fudaoErrorInfo.Controls.Add(this.skinCheckBox5);
            this.panel_fudaoErrorInfo.Controls.Add(this.skinCheckBox6);
            this.panel_fudaoErrorInfo.Controls.Add(this.skinCheckBox3);
            this.panel_fudaoErrorInfo.Controls.Add(this.skinCheckBox2);
            this.panel_fudaoErrorInfo.Controls.Add(this.skinCheckBox1);
            this.panel_fudaoErrorInfo.Location = new System.Drawing.Point(18, 30);
            this.panel_fudaoErrorInfo.Name = "panel_fudaoErrorInfo";
            this.panel_fudaoErrorInfo.Size = new System.Drawing.Size(434, 96);
            this.panel_fudaoErrorInfo.TabIndex = 59;
            // 
            // skinCheckBox8
            // 
            this.skinCheckBox8.AutoSize = true;
            this.skinCheckBox8.BackColor = System.Drawing.Color.Transparent;
            this.skinCheckBox8.BaseColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.skinCheckBox8.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinCheckBox8.DownBack = null;
            this.skinCheckBox8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinCheckBox8.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.skinCheckBox8.Location = new System.Drawing.Point(157, 67);
            this.skinCheckBox8.Margin = new System.Windows.Forms.Padding(0);
            this.skinCheckBox8.MouseBack = null;
            this.skinCheckBox8.Name = "skinCheckBox8";
            this.skinCheckBox8.NormlBack = null;
            this.skinCheckBox8.SelectedDownBack = Resources.checkSelected;
            this.skinCheckBox8.SelectedMouseBack = Resources.checkSelected;
            this.skinCheckBox8.SelectedNormlBack = Resources.checkSelected;
            this.skinCheckBox8.Size = new System.Drawing.Size(84, 24);
            this.skinCheckBox8.TabIndex = 59;
            this.skinCheckBox8.Text = "其他问题";
            this.skinCheckBox8.UseVisualStyleBackColor = false;
            this.skinCheckBox8.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // skinCheckBox7
            // 
            this.skinCheckBox7.AutoSize = true;
            this.skinCheckBox7.BackColor = System.Drawing.Color.Transparent;
            this.skinCheckBox7.BaseColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.skinCheckBox7.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinCheckBox7.DownBack = null;
            this.skinCheckBox7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinCheckBox7.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.skinCheckBox7.Location = new System.Drawing.Point(2, 67);
            this.skinCheckBox7.Margin = new System.Windows.Forms.Padding(0);
            this.skinCheckBox7.MouseBack = null;
            this.skinCheckBox7.Name = "skinCheckBox7";
            this.skinCheckBox7.NormlBack = null;
            this.skinCheckBox7.SelectedDownBack = Resources.checkSelected;
            this.skinCheckBox7.SelectedMouseBack = Resources.checkSelected;
            this.skinCheckBox7.SelectedNormlBack = Resources.checkSelected;
            this.skinCheckBox7.Size = new System.Drawing.Size(126, 24);
            this.skinCheckBox7.TabIndex = 58;
            this.skinCheckBox7.Text = "课件加载不出来";
            this.skinCheckBox7.UseVisualStyleBackColor = false;
            this.skinCheckBox7.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // skinCheckBox4
            // 
            this.skinCheckBox4.AutoSize = true;
            this.skinCheckBox4.BackColor = System.Drawing.Color.Transparent;
            this.skinCheckBox4.BaseColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.skinCheckBox4.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinCheckBox4.DownBack = null;
            this.skinCheckBox4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinCheckBox4.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.skinCheckBox4.Location = new System.Drawing.Point(309, 35);
            this.skinCheckBox4.Margin = new System.Windows.Forms.Padding(0);
            this.skinCheckBox4.MouseBack = null;
            this.skinCheckBox4.Name = "skinCheckBox4";
            this.skinCheckBox4.NormlBack = null;
            this.skinCheckBox4.SelectedDownBack = Resources.checkSelected;
            this.skinCheckBox4.SelectedMouseBack = Resources.checkSelected;
            this.skinCheckBox4.SelectedNormlBack = Resources.checkSelected;
            this.skinCheckBox4.Size = new System.Drawing.Size(126, 24);
            this.skinCheckBox4.TabIndex = 57;
            this.skinCheckBox4.Text = "看不到书写痕迹";
            this.skinCheckBox4.UseVisualStyleBackColor = false;
            this.skinCheckBox4.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // skinCheckBox5
            // 
            this.skinCheckBox5.AutoSize = true;
            this.skinCheckBox5.BackColor = System.Drawing.Color.Transparent;
            this.skinCheckBox5.BaseColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.skinCheckBox5.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinCheckBox5.DownBack = null;
            this.skinCheckBox5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinCheckBox5.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.skinCheckBox5.Location = new System.Drawing.Point(157, 35);
            this.skinCheckBox5.Margin = new System.Windows.Forms.Padding(0);
            this.skinCheckBox5.MouseBack = null;
            this.skinCheckBox5.Name = "skinCheckBox5";
            this.skinCheckBox5.NormlBack = null;
            this.skinCheckBox5.SelectedDownBack = Resources.checkSelected;
            this.skinCheckBox5.SelectedMouseBack = Resources.checkSelected;
            this.skinCheckBox5.SelectedNormlBack = Resources.checkSelected;
            this.skinCheckBox5.Size = new System.Drawing.Size(126, 24);
            this.skinCheckBox5.TabIndex = 56;
            this.skinCheckBox5.Text = "老师看不到课件";
            this.skinCheckBox5.UseVisualStyleBackColor = false;
            this.skinCheckBox5.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // skinCheckBox6
            // 
            this.skinCheckBox6.AutoSize = true;
            this.skinCheckBox6.BackColor = System.Drawing.Color.Transparent;
            this.skinCheckBox6.BaseColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.skinCheckBox6.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinCheckBox6.DownBack = null;
            this.skinCheckBox6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinCheckBox6.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.skinCheckBox6.Location = new System.Drawing.Point(2, 35);
            this.skinCheckBox6.Margin = new System.Windows.Forms.Padding(0);
            this.skinCheckBox6.MouseBack = null;
            this.skinCheckBox6.Name = "skinCheckBox6";
            this.skinCheckBox6.NormlBack = null;
            this.skinCheckBox6.SelectedDownBack = Resources.checkSelected;
            this.skinCheckBox6.SelectedMouseBack = Resources.checkSelected;
            this.skinCheckBox6.SelectedNormlBack = Resources.checkSelected;
            this.skinCheckBox6.Size = new System.Drawing.Size(126, 24);
            this.skinCheckBox6.TabIndex = 55;
            this.skinCheckBox6.Text = "学生看不到课件";
            this.skinCheckBox6.UseVisualStyleBackColor = false;
            this.skinCheckBox6.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // skinCheckBox3
            // 
            this.skinCheckBox3.AutoSize = true;
            this.skinCheckBox3.BackColor = System.Drawing.Color.Transparent;
            this.skinCheckBox3.BaseColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.skinCheckBox3.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinCheckBox3.DownBack = null;
            this.skinCheckBox3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinCheckBox3.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.skinCheckBox3.Location = new System.Drawing.Point(309, 3);
            this.skinCheckBox3.Margin = new System.Windows.Forms.Padding(0);
            this.skinCheckBox3.MouseBack = null;
            this.skinCheckBox3.Name = "skinCheckBox3";
            this.skinCheckBox3.NormlBack = null;
            this.skinCheckBox3.SelectedDownBack = Resources.checkSelected;
            this.skinCheckBox3.SelectedMouseBack = Resources.checkSelected;
            this.skinCheckBox3.SelectedNormlBack = Resources.checkSelected;
            this.skinCheckBox3.Size = new System.Drawing.Size(126, 24);
            this.skinCheckBox3.TabIndex = 54;
            this.skinCheckBox3.Text = "听不见老师声音";
            this.skinCheckBox3.UseVisualStyleBackColor = false;
            this.skinCheckBox3.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // skinCheckBox2
            // 
            this.skinCheckBox2.AutoSize = true;
            this.skinCheckBox2.BackColor = System.Drawing.Color.Transparent;
            this.skinCheckBox2.BaseColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.skinCheckBox2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinCheckBox2.DownBack = null;
            this.skinCheckBox2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinCheckBox2.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.skinCheckBox2.Location = new System.Drawing.Point(157, 3);
            this.skinCheckBox2.Margin = new System.Windows.Forms.Padding(0);
            this.skinCheckBox2.MouseBack = null;
            this.skinCheckBox2.Name = "skinCheckBox2";
            this.skinCheckBox2.NormlBack = null;
            this.skinCheckBox2.SelectedDownBack = Resources.checkSelected;
            this.skinCheckBox2.SelectedMouseBack = Resources.checkSelected;
            this.skinCheckBox2.SelectedNormlBack = Resources.checkSelected;
            this.skinCheckBox2.Size = new System.Drawing.Size(126, 24);
            this.skinCheckBox2.TabIndex = 53;
            this.skinCheckBox2.Text = "听不见学生声音";
            this.skinCheckBox2.UseVisualStyleBackColor = false;
            this.skinCheckBox2.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // skinCheckBox1
            // 
            this.skinCheckBox1.AutoSize = true;
            this.skinCheckBox1.BackColor = System.Drawing.Color.Transparent;
            this.skinCheckBox1.BaseColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.skinCheckBox1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinCheckBox1.DownBack = null;
            this.skinCheckBox1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.skinCheckBox1.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.skinCheckBox1.Location = new System.Drawing.Point(2, 3);
            this.skinCheckBox1.Margin = new System.Windows.Forms.Padding(0);
            this.skinCheckBox1.MouseBack = null;
            this.skinCheckBox1.Name = "skinCheckBox1";
            this.skinCheckBox1.NormlBack = null;
            this.skinCheckBox1.SelectedDownBack = Resources.checkSelected;
            this.skinCheckBox1.SelectedMouseBack = Resources.checkSelected;
            this.skinCheckBox1.SelectedNormlBack = Resources.checkSelected;
            this.skinCheckBox1.Size = new System.Drawing.Size(98, 24);
            this.skinCheckBox1.TabIndex = 52;
            this.skinCheckBox1.Text = "上课中断线";
            this.skinCheckBox1.UseVisualStyleBackColor = false;
            this.skinCheckBox1.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // lbl_exceptionTip
            // 
            this.lbl_exceptionTip.AutoSize = true;
            this.lbl_exceptionTip.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_exceptionTip.ForeColor = System.Drawing.Color.FromArgb(177, 177, 177);
            this.lbl_exceptionTip.Location = new System.Drawing.Point(80, 4);
            this.lbl_exceptionTip.Name = "lbl_exceptionTip";
            this.lbl_exceptionTip.Size = new System.Drawing.Size(173, 20);
            this.lbl_exceptionTip.TabIndex = 58;
            this.lbl_exceptionTip.Text = "(选填，如无问题无需填写)";
            // 
            // lbl_exceptionHint
            // 
            this.lbl_exceptionHint.AutoSize = true;
            this.lbl_exceptionHint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_exceptionHint.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_exceptionHint.Location = new System.Drawing.Point(16, 4);
            this.lbl_exceptionHint.Name = "lbl_exceptionHint";
            this.lbl_exceptionHint.Size = new System.Drawing.Size(65, 20);
            this.lbl_exceptionHint.TabIndex = 57;
            this.lbl_exceptionHint.Text = "课中异常";
            // 
            // btn_submit
            // 
            this.btn_submit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_submit.BackColor = System.Drawing.Color.Transparent;
            this.btn_submit.BaseColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_submit.BorderColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_submit.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_submit.DownBack = null;
            this.btn_submit.FadeGlow = false;
            this.btn_submit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(26, 162, 231);
            this.btn_submit.ForeColor = System.Drawing.Color.White;
            this.btn_submit.GlowColor = System.Drawing.Color.Transparent;
            this.btn_submit.InnerBorderColor = System.Drawing.Color.FromArgb(29, 174, 248);
            this.btn_submit.IsDrawGlass = false;
            this.btn_submit.Location = new System.Drawing.Point(386, 15);
            this.btn_submit.MouseBack = null;
            this.btn_submit.Name = "btn_submit";
            this.btn_submit.NormlBack = null;
            this.btn_submit.Radius = 4;
            this.btn_submit.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_submit.Size = new System.Drawing.Size(64, 26);
            this.btn_submit.TabIndex = 62;
            this.btn_submit.Text = "提交";
            this.btn_submit.UseVisualStyleBackColor = false;
            this.btn_submit.Click += new System.EventHandler(this.btn_submit_Click);
            // 
            // panel_bottom
            // 
            this.panel_bottom.Controls.Add(this.btn_submit);
            this.panel_bottom.Location = new System.Drawing.Point(0, 478);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(473, 67);
            this.panel_bottom.TabIndex = 63;
            // 
            // FrmEvaluateStudent6040
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(473, 543);
            this.ControlBox = false;
            this.Controls.Add(this.panel_bottom);
            this.Controls.Add(this.panel_error);
            this.Controls.Add(this.panel_evalution);
            this.Controls.Add(this.panel_topBar);
            this.MaximumSize = new System.Drawing.Size(473, 543);
            this.MinimumSize = new System.Drawing.Size(473, 543);
            this.Name = "FrmEvaluateStudent6040";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.Activated += new System.EventHandler(this.FrmEvaluateStudent6040_Activated);
            this.panel_topBar.ResumeLayout(false);
            this.panel_topBar.PerformLayout();
            this.panel_evaluateTextInput.ResumeLayout(false);
            this.panel_evaluateTextInput.PerformLayout();
            this.panel_evalution.ResumeLayout(false);
            this.panel_evalution.PerformLayout();
            this.panelStars.ResumeLayout(false);
            this.panel_error.ResumeLayout(false);
            this.panel_error.PerformLayout();
            this.panel_errorTextInput.ResumeLayout(false);
            this.panel_errorTextInput.PerformLayout();
            this.panel_fudaoErrorInfo.ResumeLayout(false);
            this.panel_fudaoErrorInfo.PerformLayout();
            this.panel_bottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel_topBar;
        private System.Windows.Forms.Label lbl_title;
        private System.Windows.Forms.Label lbl_starHint;
        private System.Windows.Forms.Label lbl_evaluationHint;
        private System.Windows.Forms.Panel panel_evaluateTextInput;
        private System.Windows.Forms.Panel panel_evalution;
        private System.Windows.Forms.Panel panel_error;
        private System.Windows.Forms.Label lbl_exceptionTip;
        private System.Windows.Forms.Label lbl_exceptionHint;
        private System.Windows.Forms.Panel panel_errorTextInput;
        public CCWin.SkinControl.SkinWaterTextBox textBox_exception;
        private System.Windows.Forms.Panel panel_fudaoErrorInfo;
        /// <summary>
        /// The checkbox fields are named by number only. The Text set in InitializeComponent is
        /// what decides which error value each one reports.
        /// </summary>
        private CCWin.SkinControl.SkinCheckBox skinCheckBox8;
        private CCWin.SkinControl.SkinCheckBox skinCheckBox7;
        private CCWin.SkinControl.SkinCheckBox skinCheckBox4;
        private CCWin.SkinControl.SkinCheckBox skinCheckBox5;
        private CCWin.SkinControl.SkinCheckBox skinCheckBox6;
        private CCWin.SkinControl.SkinCheckBox skinCheckBox3;
        private CCWin.SkinControl.SkinCheckBox skinCheckBox2;
        private CCWin.SkinControl.SkinCheckBox skinCheckBox1;
        private CCWin.SkinControl.SkinButton btn_submit;
        /// <summary>
        /// Must contain only the five star buttons, because getCurrentStarNum takes its loop bound
        /// from Controls.Count.
        /// </summary>
        private System.Windows.Forms.Panel panelStars;
        private System.Windows.Forms.Button btn_starFifth;
        private System.Windows.Forms.Button btn_starFourth;
        private System.Windows.Forms.Button btn_starThird;
        private System.Windows.Forms.Button btn_starSecond;
        private System.Windows.Forms.Button btn_starFirst;
        private System.Windows.Forms.Panel panel_bottom;
        public CCWin.SkinControl.SkinWaterTextBox textBox_evaluation;
    }
}
