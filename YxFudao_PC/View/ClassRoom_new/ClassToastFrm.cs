/*
 * Shows a borderless text toast centred near the top of the primary screen, paired with a separate
 * ClassToastShadow form that draws the dark rounded backdrop behind it. SetOwnerShadow must be
 * called first to link the two forms. After that, ShowToastHint sets the text, resizes and
 * repositions both forms, and can arm a timer that hides them and runs the timeout callback. The
 * isShow flag records whether a toast is logically active, and the two VisibleChanged handlers
 * keep the pair's visibility in step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.View.ClassRoom_new
{
    public class ClassToastFrm : Form
    {
        /// <summary>
        /// WinForms timer, so Tick runs on the UI thread; its handler is attached only by timed
        /// calls to ShowToastHint.
        /// </summary>
        Timer stayTimer = new Timer();
        /// <summary>
        /// Set true by ShowToastHint and false when the timer fires; it decides whether re-showing
        /// the shadow also shows the toast.
        /// </summary>
        bool isShow = false;
        Action showTimeoutAction = null;

        private ClassToastShadow formShadow;
        private System.Windows.Forms.Label lb_Toast;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ClassToastFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置父类阴影
        /// </summary>
        /// <param name="shadow"></param>
        public void SetOwnerShadow(ClassToastShadow shadow)
        {
            formShadow = shadow;
            // Making the shadow the owner keeps this form above it on screen.
            this.Owner = formShadow;
            // Sizes the shadow to this form now; later calls from setToastDescription pass the
            // default mode, so the half-round shape holds only until the first text is set.
            formShadow.SetToastInfo(this.Size, this.Location, ToastShadowMode.HalfRoundMode);

            formShadow.VisibleChanged += ToastShadow_VisibleChanged;
        }

        /// <summary>
        /// 超时处理
        /// </summary>
        /// <param name="action"></param>
        public void SetShowTimeoutAction(Action action)
        {
            showTimeoutAction = action;
        }

        /// <summary>
        /// 获取显示状态
        /// </summary>
        /// <returns></returns>
        public bool GetShowState()
        {
            return isShow;
        }

        /// <summary>
        /// 展示提示
        /// </summary>
        /// <param name="isShowNow">是否马上显示窗口</param>
        /// <param name="str">要展示的内容</param>
        /// <param name="second">展示s秒后消失</param>
        public void ShowToastHint(bool isShowNow, string str = "", int second = -1)
        {
            // May be called from any thread; the call is re-run on the UI thread because it
            // touches controls and the timer.
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate
                {
                    ShowToastHint(isShowNow, str, second);
                });
            }
            else
            {
                // An empty string re-shows the current label text, for example to restart the
                // countdown without changing the message.
                if (string.IsNullOrEmpty(str))
                {
                    str = lb_Toast.Text;
                }
                setToastDescription(str);

                // With text and second == -1 the toast stays until hidden elsewhere, so any
                // running countdown is stopped and its handler detached; values of 0 or below -1
                // leave the timer as it was.
                if (!string.IsNullOrEmpty(str) && second == -1)
                {
                    //持续显示
                    stayTimer.Stop();
                    stayTimer.Tick -= stayTimer_Tick;
                }
                else if (second >= 1)
                {
                    // Removing before adding keeps repeated calls from stacking handlers; second =
                    // 3 gives an Interval of 3000 ms and restarts the countdown.
                    stayTimer.Tick -= stayTimer_Tick;
                    stayTimer.Tick += stayTimer_Tick;
                    stayTimer.Enabled = true;
                    stayTimer.Interval = second * 1000;
                    stayTimer.Start();
                }
                isShow = true;
                // With isShowNow false the toast is only marked active; it appears when the shadow
                // next becomes visible, through ToastShadow_VisibleChanged.
                if (isShowNow)
                {
                    showToast(isShowNow);
                }
            }
        }

        public void CloseAll()
        {
            if (formShadow != null)
            {
                formShadow.Close();
            }
            Close();
        }

        /// <summary>
        /// 隐藏提示
        /// </summary>
        private void stayTimer_Tick(object sender, EventArgs e)
        {
            // Cleared before the callback runs, so the callback sees the toast as no longer
            // active.
            isShow = false;
            if (showTimeoutAction != null)
            {
                showTimeoutAction.Invoke();
            }
            showToast(false);

            // Stopping makes the timeout fire once; the next timed ShowToastHint starts it again.
            stayTimer.Stop();
        }

        private void showToast(bool isVisible)
        {
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)delegate {
                    showToast(isVisible);
                });
            }
            else
            {
                this.Visible = isVisible;
                if (formShadow != null)
                    formShadow.Visible = isVisible;
            }
        }

        private void setToastDescription(string str)
        {
            lb_Toast.Text = str;
            // The font is reset here so the measurement below matches the font used to draw the
            // label.
            lb_Toast.Font = new Font("Microsoft Sans Serif", 10.0f);
            Graphics tg = CreateGraphics();
            SizeF fSize = tg.MeasureString(lb_Toast.Text, lb_Toast.Font);
            // Width is the text width plus 40 px of padding; a 200.4 px string gives 240 px, and
            // on a 1920 px wide screen the form sits at x = 960 - 120 = 840, y = 40.
            this.Width = (int)fSize.Width + 40;
            Location = new Point((Screen.PrimaryScreen.Bounds.Width / 2) - (Width / 2), 40);
            tg.Dispose();
            if (formShadow != null)
            {
                // Keeps the shadow at the same size and position as the toast.
                formShadow.SetToastInfo(this.Size, this.Location);
            }
        }

        private void Toast_VisibleChanged(object sender, EventArgs e)
        {
            if (formShadow != null)
                formShadow.Visible = this.Visible;
        }

        private void ToastShadow_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding the shadow hides the toast. Showing it shows both only if a toast is active;
            // otherwise the shadow hides itself again. Setting Visible to an unchanged value
            // raises no event, so the mirrored handlers stop.
            if (!formShadow.Visible)
            {
                this.Visible = false;
            }
            else
            {
                this.Visible = isShow;
                if (formShadow != null)
                    formShadow.Visible = isShow;
            }
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_Toast = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lb_Toast
            // 
            this.lb_Toast.BackColor = System.Drawing.Color.Transparent;
            this.lb_Toast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_Toast.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lb_Toast.ForeColor = System.Drawing.Color.White;
            this.lb_Toast.Location = new System.Drawing.Point(0, 0);
            this.lb_Toast.Name = "lb_Toast";
            this.lb_Toast.Size = new System.Drawing.Size(390, 60);
            this.lb_Toast.TabIndex = 0;
            this.lb_Toast.Text = "label1";
            this.lb_Toast.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ClassToastFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ClientSize = new System.Drawing.Size(390, 60);
            this.ControlBox = false;
            this.Controls.Add(this.lb_Toast);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ClassToastFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " ";
            this.TransparencyKey = System.Drawing.Color.FromArgb(250, 250, 250);
            this.VisibleChanged += Toast_VisibleChanged;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
