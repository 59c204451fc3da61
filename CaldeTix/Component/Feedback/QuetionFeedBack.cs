using System;
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.View;

namespace CaldeTix.Component.Feedback
{
    /// <summary>
    /// Stand-in for the kit's "在线客服" dialog of the main window's help menu (001 TeacherLeftMune /
    /// StudentLeftMune): a window around the program's online customer-service chat page
    /// (OnlineConsulting).
    /// </summary>
    public class QuetionFeedBack : Form
    {
        private OnlineConsulting onlineConsulting;

        public QuetionFeedBack()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.onlineConsulting = new OnlineConsulting();
            this.SuspendLayout();
            this.onlineConsulting.Dock = DockStyle.Fill;
            this.onlineConsulting.Name = "onlineConsulting";
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(480, 640);
            this.Controls.Add(this.onlineConsulting);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QuetionFeedBack";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "在线客服";
            this.ResumeLayout(false);
        }
    }
}
