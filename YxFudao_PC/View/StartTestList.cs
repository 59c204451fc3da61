// Stands in for the missing StartTestList of YxFudao_PC.View (written from its caller
// VertifySetting, the start page of the teacher's question test: the banner at its top with the
// "开始测试" button, shown or hidden with SetStartBtnVisual; a click raises startTestClickCallBack,
// upon which VertifySetting opens the test).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.View
{
    public delegate void StartTestClickHandler();

    /// <summary>
    /// Banner of the question test: its title and rule on the left, the start button on the right.
    /// </summary>
    public class StartTestList : UserControl
    {
        public event StartTestClickHandler startTestClickCallBack;

        private Label lblTitle;
        private Label lblTip;
        private Button btnStart;

        public StartTestList()
        {
            InitializeComponent();
        }

        /// <summary>Shows or hides the start button (hidden when the teacher may not take the test now).</summary>
        public void SetStartBtnVisual(bool visible)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => SetStartBtnVisual(visible)));
                return;
            }
            btnStart.Visible = visible;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            if (startTestClickCallBack != null)
            {
                startTestClickCallBack();
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (btnStart != null)
            {
                btnStart.Location = new Point(this.Width - btnStart.Width - 30, (this.Height - btnStart.Height) / 2);
            }
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblTip = new Label();
            this.btnStart = new Button();
            this.SuspendLayout();
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font("微软雅黑", 18F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(30, 18);
            this.lblTitle.Text = "答题测试";
            this.lblTip.AutoSize = true;
            this.lblTip.BackColor = Color.Transparent;
            this.lblTip.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblTip.ForeColor = Color.White;
            this.lblTip.Location = new Point(30, 52);
            this.lblTip.Text = "共20道题，正确率达到80%即为过关";
            this.btnStart.BackColor = Color.White;
            this.btnStart.Cursor = Cursors.Hand;
            this.btnStart.FlatAppearance.BorderSize = 0;
            this.btnStart.FlatStyle = FlatStyle.Flat;
            this.btnStart.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnStart.ForeColor = Color.FromArgb(29, 134, 248);
            this.btnStart.Size = new Size(120, 36);
            this.btnStart.Location = new Point(742, 27);
            this.btnStart.Text = "开始测试";
            this.btnStart.Visible = false;
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.btnStart);
            this.BackColor = Color.FromArgb(29, 134, 248);
            this.Name = "StartTestList";
            this.Size = new Size(892, 91);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
