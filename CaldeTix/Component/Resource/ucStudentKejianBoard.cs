using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CaldeTix.Component.Resource
{
    /// <summary>
    /// Stand-in for the kit's "学生课件" page of the classroom resource panel (FrmResDocker tab 0):
    /// the online courseware made for the student of this lesson, in a ucStudentResList.
    /// </summary>
    public class ucStudentKejianBoard : UserControl
    {
        private ucStudentResList ucStudentResList;
        private IContainer components = null;

        public ucStudentKejianBoard()
        {
            InitializeComponent();
            this.ucStudentResList.NoDataMessage = "该学生还没有课件";
        }

        /// <summary>
        /// Reloads the list from the first item, as the other resource boards do.
        /// </summary>
        public void RefreshData()
        {
            this.ucStudentResList.BindNextData("", true, true, true, 0, false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ucStudentResList = new ucStudentResList();
            this.SuspendLayout();
            this.ucStudentResList.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.ucStudentResList.BackColor = Color.Transparent;
            this.ucStudentResList.Location = new Point(0, 0);
            this.ucStudentResList.Margin = new Padding(0);
            this.ucStudentResList.Name = "ucStudentResList";
            this.ucStudentResList.ResType = "学生课件";
            this.ucStudentResList.Size = new Size(287, 529);
            this.ucStudentResList.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ucStudentResList);
            this.Name = "ucStudentKejianBoard";
            this.Size = new Size(287, 529);
            this.ResumeLayout(false);
        }
    }
}
