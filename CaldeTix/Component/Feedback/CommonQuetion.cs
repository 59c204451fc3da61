using System;
using System.Drawing;
using System.Windows.Forms;
using CaldeTix.Component.More;

namespace CaldeTix.Component.Feedback
{
    /// <summary>
    /// Stand-in for the kit's "常见问题" dialog of the main window's help menu (001 TeacherLeftMune /
    /// StudentLeftMune): the same common-problem page the classroom shows (ucCommonQuetion) in a
    /// window of its own; the page's close button closes the window.
    /// </summary>
    public class CommonQuetion : Form
    {
        private ucCommonQuetion ucQuestions;

        public CommonQuetion()
        {
            InitializeComponent();
            this.ucQuestions.CloseEvent += (s, e) => { this.Close(); };
        }

        private void InitializeComponent()
        {
            this.ucQuestions = new ucCommonQuetion();
            this.SuspendLayout();
            this.ucQuestions.Dock = DockStyle.Fill;
            this.ucQuestions.Name = "ucQuestions";
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(317, 480);
            this.Controls.Add(this.ucQuestions);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "CommonQuetion";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "常见问题";
            this.ResumeLayout(false);
        }
    }
}
