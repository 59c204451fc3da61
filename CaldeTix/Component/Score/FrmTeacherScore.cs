/*
 * Builds a fixed-size scoring dialog. The constructor adds one radio button per entry of
 * ScoreTexts, and picking a button records its index as the score and enables OK. OK passes that
 * score, with the trimmed remark, to socreMarkCompletedHandler. OK never closes the dialog itself;
 * Cancel closes it without calling the handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CaldeTix.Component.Score
{
    /// <summary>
    /// Stand-in for the kit's scoring dialog of the classroom tool window (DrawBoardToolForm): the
    /// teacher grades the student on the question picture with the program's 0 to 5 scale (the
    /// levels of its scoring form FrmScore), may add a remark, and confirms. The confirmation
    /// calls socreMarkCompletedHandler with the score and the remark; the handler closes the
    /// dialog.
    /// </summary>
    public class FrmTeacherScore : Form
    {
        /// <summary>
        /// Set by the owner before OK is pressed; while it is null, OK does nothing and the dialog
        /// stays open.
        /// </summary>
        public Action<int, string> socreMarkCompletedHandler = null;

        /// <summary>
        /// Entry i is the label for score i, so the array must stay in order from 0 to 5.
        /// </summary>
        private static readonly string[] ScoreTexts = new string[]
        {
            "一点都不懂  0分",
            "大部分不懂  1分",
            "听懂但不会应用  2分",
            "听懂可简单应用  3分",
            "较熟练应用  4分",
            "基本掌握该类型题目   5分",
        };

        /// <summary>
        /// -1 means no level has been picked yet, and btnOk_Click ignores a press while it holds.
        /// </summary>
        private int scoreValue = -1;
        private Label lblTitle;
        private Label lblTips;
        private FlowLayoutPanel pnlScores;
        private TextBox txtMark;
        private Button btnOk;
        private Button btnCancel;

        public FrmTeacherScore()
        {
            InitializeComponent();
            for (int i = 0; i < ScoreTexts.Length; i++)
            {
                RadioButton rb = new RadioButton();
                rb.AutoSize = false;
                rb.Size = new Size(300, 22);
                rb.Text = ScoreTexts[i];
                // The index is boxed in Tag and unboxed as int in the handler. All buttons sit in
                // one panel, so checking one unchecks the others.
                rb.Tag = i;
                rb.CheckedChanged += (s, e) =>
                {
                    RadioButton r = (RadioButton)s;
                    // CheckedChanged also fires on the button being unchecked, and that event must
                    // not overwrite the score.
                    if (r.Checked)
                    {
                        scoreValue = (int)r.Tag;
                        btnOk.Enabled = true;
                    }
                };
                pnlScores.Controls.Add(rb);
            }
        }

        /// <summary>
        /// index is the number of the question picture being scored.
        /// </summary>
        public void SetInfo(int index)
        {
            lblTitle.Text = string.Format("第{0}张打分", index);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (scoreValue < 0) return;
            if (socreMarkCompletedHandler != null)
            {
                socreMarkCompletedHandler(scoreValue, txtMark.Text.Trim());
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblTips = new Label();
            this.pnlScores = new FlowLayoutPanel();
            this.txtMark = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("微软雅黑", 16f, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblTitle.Location = new Point(20, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "打分";
            this.lblTips.AutoSize = true;
            this.lblTips.ForeColor = Color.FromArgb(153, 153, 153);
            this.lblTips.Location = new Point(20, 46);
            this.lblTips.Name = "lblTips";
            this.lblTips.Text = "请根据学生对该题的课堂表现打分";
            this.pnlScores.FlowDirection = FlowDirection.TopDown;
            this.pnlScores.Location = new Point(20, 72);
            this.pnlScores.Name = "pnlScores";
            this.pnlScores.Size = new Size(320, 170);
            this.txtMark.Location = new Point(20, 250);
            this.txtMark.Multiline = true;
            this.txtMark.Name = "txtMark";
            this.txtMark.Size = new Size(320, 60);
            this.btnOk.Enabled = false;
            this.btnOk.Location = new Point(160, 322);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(86, 30);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Location = new Point(254, 322);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(86, 30);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 366);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.pnlScores);
            this.Controls.Add(this.txtMark);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTeacherScore";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "打分";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
