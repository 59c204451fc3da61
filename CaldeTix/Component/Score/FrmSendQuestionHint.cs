using System;
using System.Drawing;
using System.Windows.Forms;

namespace CaldeTix.Component.Score
{
    /// <summary>
    /// Stand-in for the kit's notice shown to the teacher once per class when a question picture is
    /// sent (WhiteBoardManager pushes "PictureTeacherSendQuestionHint", DrawBoardToolForm shows this
    /// dialog): the student answers a choice or true/false question in the answer clicker, and the
    /// teacher scores the picture with the round index button.
    /// </summary>
    public class FrmSendQuestionHint : Form
    {
        private Label lblHint;
        private Button btnOk;

        public FrmSendQuestionHint()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblHint = new Label();
            this.btnOk = new Button();
            this.SuspendLayout();
            this.lblHint.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblHint.Location = new Point(20, 20);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new Size(320, 80);
            this.lblHint.Text = "题目已发送给学生。选择题和判断题学生可以在答题器中作答，点击右下角的序号可以为学生本题的表现打分。";
            this.btnOk.Location = new Point(137, 110);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(86, 30);
            this.btnOk.Text = "我知道了";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(360, 156);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSendQuestionHint";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "提示";
            this.ResumeLayout(false);
        }
    }
}
