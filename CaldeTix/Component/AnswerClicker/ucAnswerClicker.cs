using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WhiteBoardDll;
using CaldeTix.Process.WhiteBoard;
using YxFudao_PC.View.ClassRoom_new;

namespace CaldeTix.Component.AnswerClicker
{
    /// <summary>
    /// Stand-in for the kit's student answer clicker of the classroom tool window
    /// (DrawBoardToolForm, "QuestionStudentRecive"). It is a small "答题器" button; the options of the
    /// received question are answered in the program's AnswerSelectedComponent, which it opens
    /// beside itself, and the chosen answer goes back through WhiteBoardManager.SendStudentAnswer.
    /// </summary>
    public class ucAnswerClicker : UserControl
    {
        private Button btnClicker;
        private AnswerSelectedComponent answerComponent = null;
        private SyncSendQuestion question = null;
        private bool isExpand = false;
        private IContainer components = null;

        public ucAnswerClicker()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Takes the question as WhiteBoardManager sends it with "QuestionStudentRecive": whether it
        /// is multiple choice, its id, and the options and right answers, comma-joined.
        /// </summary>
        public void SetInfo(bool isMutilChoice, string questionId, string options, string answers)
        {
            question = new SyncSendQuestion();
            question.questionId = questionId;
            question.options = options;
            question.answers = answers;
            question.stuanswers = "";
            if (answerComponent == null || answerComponent.IsDisposed)
            {
                answerComponent = new AnswerSelectedComponent();
                answerComponent.ShowInTaskbar = false;
                answerComponent.TopMost = true;
                answerComponent.Visible = false;
                answerComponent.stuSendQuestionAnswerHandleCallBack += new AnswerSelectedComponent.StuSendQuestionAnswerHandle(answerComponent_StuSendQuestionAnswer);
            }
            answerComponent.SetQuestion(question);
        }

        /// <summary>
        /// true opens the answer options beside the button, false folds them away.
        /// </summary>
        public void changeStatus(bool expand)
        {
            isExpand = expand;
            if (answerComponent == null || answerComponent.IsDisposed)
            {
                return;
            }
            if (isExpand && question != null)
            {
                Point pos = this.PointToScreen(new Point(this.Width - answerComponent.Width, -answerComponent.Height - 6));
                answerComponent.Location = pos;
                answerComponent.Show();
                answerComponent.BringToFront();
            }
            else
            {
                answerComponent.Hide();
            }
        }

        private void btnClicker_Click(object sender, EventArgs e)
        {
            changeStatus(!isExpand);
        }

        private void answerComponent_StuSendQuestionAnswer(SyncSendQuestion answer)
        {
            if (answer == null) return;
            WhiteBoardManager.GetInstance().SendStudentAnswer(answer.questionId, answer.options, answer.answers, answer.stuanswers);
            this.BeginInvoke(new MethodInvoker(() =>
            {
                changeStatus(false);
                this.Visible = false;
            }));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (answerComponent != null)
                {
                    answerComponent.Dispose();
                    answerComponent = null;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnClicker = new Button();
            this.SuspendLayout();
            this.btnClicker.BackColor = Color.FromArgb(80, 192, 89);
            this.btnClicker.Cursor = Cursors.Hand;
            this.btnClicker.Dock = DockStyle.Fill;
            this.btnClicker.FlatStyle = FlatStyle.Flat;
            this.btnClicker.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnClicker.ForeColor = Color.White;
            this.btnClicker.Name = "btnClicker";
            this.btnClicker.Text = "答题器";
            this.btnClicker.UseVisualStyleBackColor = false;
            this.btnClicker.Click += new EventHandler(this.btnClicker_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.btnClicker);
            this.Name = "ucAnswerClicker";
            this.Size = new Size(85, 38);
            this.ResumeLayout(false);
        }
    }
}
