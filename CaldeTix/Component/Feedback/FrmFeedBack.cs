using System;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Log;

namespace CaldeTix.Component.Feedback
{
    /// <summary>
    /// Stand-in for the kit's "问题反馈" dialog of the main window's help menu (001 TeacherLeftMune /
    /// StudentLeftMune). The user describes the problem; submitting writes the description to the
    /// program log and opens the program's log upload (FrmFeedback), which sends the recent logs
    /// with it. SetBaseButtonColor colours the buttons for teachers (true) or students (false), as
    /// FrmAlert does.
    /// </summary>
    public class FrmFeedBack : Form
    {
        private Label lblTitle;
        private TextBox txtContent;
        private Button btnOk;
        private Button btnCancel;

        public FrmFeedBack()
        {
            InitializeComponent();
        }

        public void SetBaseButtonColor(bool role)
        {
            btnOk.BackColor = role ? Color.FromArgb(32, 151, 255) : Color.FromArgb(255, 77, 44);
            btnOk.FlatAppearance.MouseOverBackColor = role ? Color.FromArgb(105, 185, 255) : Color.FromArgb(255, 147, 126);
            btnCancel.ForeColor = role ? Color.FromArgb(0, 113, 212) : Color.FromArgb(255, 69, 35);
            btnCancel.FlatAppearance.BorderColor = role ? Color.FromArgb(159, 211, 255) : Color.FromArgb(255, 153, 133);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string content = txtContent.Text.Trim();
            if (content.Length == 0)
            {
                txtContent.Focus();
                return;
            }
            LogManager.WriteInfo(string.Format("【问题反馈】{0}", content));
            this.Hide();
            using (YxFudao_PC.FrmFeedback upload = new YxFudao_PC.FrmFeedback())
            {
                upload.ShowDialog();
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.txtContent = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTitle.Location = new Point(20, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "请描述您遇到的问题：";
            this.txtContent.Location = new Point(20, 44);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ScrollBars = ScrollBars.Vertical;
            this.txtContent.Size = new Size(380, 150);
            this.btnOk.FlatStyle = FlatStyle.Flat;
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.BackColor = Color.FromArgb(32, 151, 255);
            this.btnOk.ForeColor = Color.White;
            this.btnOk.Location = new Point(218, 210);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(86, 30);
            this.btnOk.Text = "提交";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = Color.FromArgb(0, 113, 212);
            this.btnCancel.FlatAppearance.BorderColor = Color.FromArgb(159, 211, 255);
            this.btnCancel.Location = new Point(314, 210);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(86, 30);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(420, 256);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFeedBack";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "问题反馈";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
