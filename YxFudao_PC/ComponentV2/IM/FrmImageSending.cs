// Stands in for the missing FrmImageSending, the "sending picture" indicator of the IM tab, written
// from its caller ucImMain: ShowLoading(id, timeout) when a picture is handed to the IM, then
// UpdateState(1) when the message with that id arrives as sent, UpdateState(2) when it fails.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.ComponentV2.IM
{
    /// <summary>
    /// 图片发送中提示
    /// </summary>
    public class FrmImageSending : Form
    {
        /// <summary>
        /// Single shared hint window. Instance builds a new one on first access or after the old
        /// one has been disposed, so hiding it (see closeLoading) keeps the same window, while
        /// disposing it gets a fresh one on the next access.
        /// </summary>
        private static FrmImageSending instance = null;
        private static readonly object lockObject = new object();

        public static FrmImageSending Instance
        {
            get
            {
                // The lock keeps two threads reaching Instance at the same moment from each
                // building their own window.
                lock (lockObject)
                {
                    if (instance == null || instance.IsDisposed)
                    {
                        instance = new FrmImageSending();
                    }
                    return instance;
                }
            }
        }

        private Label lbl_hint;
        private Timer timer;

        /// <summary>
        /// 正在发送的消息id（联系人账号_消息id），没有时为空
        /// </summary>
        public string Id { get; private set; }

        private FrmImageSending()
        {
            InitializeComponent();
            // Id is the empty string rather than null while nothing is being sent, and
            // closeLoading resets it to empty as well.
            Id = "";
            timer = new Timer();
            timer.Tick += Timer_Tick;
        }

        /// <summary>
        /// 显示发送提示；timeout毫秒内没有结果则自动关闭
        /// </summary>
        public void ShowLoading(string id, int timeout)
        {
            Id = id;
            lbl_hint.Text = "图片发送中...";
            // Stopping before the interval changes restarts the countdown, so a second ShowLoading
            // gives the new id its full timeout instead of what was left of the old one.
            timer.Stop();
            // A timeout of 0 or less falls back to 20000 ms (20 s).
            timer.Interval = timeout > 0 ? timeout : 20000;
            timer.Start();
            Form owner = Form.ActiveForm;
            // With no active form, or with this hint itself active, the window keeps its last
            // location, because StartPosition is Manual.
            if (owner != null && owner != this)
            {
                this.Location = new Point(owner.Left + (owner.Width - this.Width) / 2, owner.Top + (owner.Height - this.Height) / 2);
            }
            this.Show();
            this.BringToFront();
        }

        /// <summary>
        /// 1：发送成功；2：发送失败
        /// </summary>
        public void UpdateState(int state)
        {
            // State values other than 1 and 2 are ignored.
            if (state == 1)
            {
                closeLoading();
            }
            else if (state == 2)
            {
                // The failure text stays for two seconds before the hint closes.
                lbl_hint.Text = "图片发送失败";
                timer.Stop();
                timer.Interval = 2000;
                timer.Start();
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            closeLoading();
        }

        /// <summary>
        /// Both the timeout tick and success end here. The window is hidden, not closed, so the
        /// singleton stays usable.
        /// </summary>
        private void closeLoading()
        {
            timer.Stop();
            Id = "";
            this.Hide();
        }

        private void InitializeComponent()
        {
            this.lbl_hint = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_hint
            // 
            this.lbl_hint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_hint.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbl_hint.ForeColor = System.Drawing.Color.White;
            this.lbl_hint.Name = "lbl_hint";
            this.lbl_hint.TabIndex = 0;
            this.lbl_hint.Text = "图片发送中...";
            this.lbl_hint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmImageSending
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.ClientSize = new System.Drawing.Size(160, 44);
            this.Controls.Add(this.lbl_hint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmImageSending";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
