/*
 * A fixed 380×200 alert window with a themed top bar holding the title, a message body and up to
 * two buttons, which the AlertType picks in the constructor; a Toast shows no buttons and closes
 * itself after two seconds. Callers attach YesHandler or NoHandler before the user clicks. A click
 * stops the toast timer, runs the handler and then, unless SetAfterClickEnable(true) was called,
 * disables the button and sets DialogResult. Most public methods re-enter themselves on the UI
 * thread through Invoke or BeginInvoke, so background work can change the message, show progress,
 * toggle buttons or close the alert. frmTimer is state shared by the constructor, both click
 * handlers, ClearAll and Dispose, and each of them stops, disposes and nulls it.
 */
using log4net;
using System;
using System.Windows.Forms;
using YxFudao_PC.SynerelApi;
using System.Reflection;
using System.Threading;
using CCWin;
using YxFudao_PC.UtilityHelper;
using System.Timers;
using System.Drawing;

namespace YxFudao_PC.View
{
    public class FrmAlert : GuiMain
    {
        /// <summary>
        /// Runs from the cancel button's click while the form is still open, before DialogResult is
        /// set; when null, the click only disables the button and sets the result.
        /// </summary>
        public EventHandler NoHandler;
        public EventHandler YesHandler;
        /// <summary>
        /// False by default, so each button click disables its button and sets DialogResult.
        /// </summary>
        private bool isAfterClickEnable = false;
        private System.Windows.Forms.Label l_smallFont;
        private System.Windows.Forms.Label l_bigFont;
        private System.Windows.Forms.Panel p_topBar;
        private CCWin.SkinControl.SkinButton cbt_ok;
        private CCWin.SkinControl.SkinButton cbt_cancel;
        private System.Windows.Forms.Button bt_Close;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Created only for a Toast and null otherwise; every path that stops it also disposes and
        /// nulls it, so the null checks make a repeated stop do nothing.
        /// </summary>
        private System.Timers.Timer frmTimer = null;

        /// <summary>
        /// The type chooses which buttons show. An empty sureInfo or cancelInfo keeps the
        /// designer's button text.
        /// </summary>
        public FrmAlert(AlertType type, string title, string message, string sureInfo = "",string cancelInfo="")
        {
            // Must run first: ColorChange and the lines after it set properties on controls that
            // this call creates.
            InitializeComponent();
            this.ColorChange();
            StartPosition = FormStartPosition.CenterScreen;

            if (!String.IsNullOrEmpty(sureInfo))
            {
                cbt_ok.Text = sureInfo;
            }
            if (!String.IsNullOrEmpty(cancelInfo))
            {
                cbt_cancel.Text = cancelInfo;
            }

            l_bigFont.Text = title;
            l_smallFont.Text = message;
            // Any other AlertType keeps both buttons at their designer positions: cancel at x =
            // 30, OK at x = 229, both at y = 160.
            if (type == AlertType.Yes)
            {
                cbt_cancel.Visible = false;
                // With one button shown, it is centred: for a 380-wide form and a 115-wide button,
                // x = 190 - 57 = 133.
                cbt_ok.Location = new Point(this.Width / 2 - cbt_ok.Width / 2, cbt_ok.Location.Y);
            }
            else if (type == AlertType.No)
            {
                cbt_ok.Visible = false;
                cbt_cancel.Location = new Point(this.Width / 2 - cbt_cancel.Width / 2, cbt_cancel.Location.Y);
            }
            else if(type == AlertType.Toast)
            {
                cbt_cancel.Visible = false;
                cbt_ok.Visible = false;
                // Interval in milliseconds.
                frmTimer = new System.Timers.Timer(2000);
                // Fires once, two seconds after creation. A toast closes itself unless a button
                // click or ClearAll stops the timer first.
                frmTimer.AutoReset = false;
                frmTimer.Enabled = true;
                // Elapsed runs on a thread-pool thread, not the UI thread, so Close has to be
                // marshalled through Invoke.
                frmTimer.Elapsed += (sender, args) =>
                {
                    if (this.InvokeRequired)
                    {

                        this.Invoke(new MethodInvoker(() => Close()));

                    }
                    else
                    {
                        Close();

                    }

                };
                frmTimer.Start();
            }
        }

        /// <summary>
        /// 切换UI主题色
        /// </summary>
        private void ColorChange()
        {
            // The theme colour replaces the designer's fixed blue on the top bar and on the OK
            // button's base, inner border and border.
            p_topBar.BackColor = UIThemeColor.MainUIColor;

            cbt_ok.BaseColor = UIThemeColor.MainUIColor;
            cbt_ok.InnerBorderColor = UIThemeColor.MainUIColor;
            cbt_ok.BorderColor = UIThemeColor.MainUIColor;
           

            // Teachers get blue press and hover colours; every other role gets orange.
            if (Global.utype == UserType.teacher)
            {
                cbt_ok.DownBaseColor = Color.DodgerBlue;
                cbt_ok.MouseBaseColor = Color.SkyBlue;

                bt_Close.FlatAppearance.MouseDownBackColor = Color.DodgerBlue;
                bt_Close.FlatAppearance.MouseOverBackColor = Color.SkyBlue;
            }
            else {
                cbt_ok.DownBaseColor = Color.OrangeRed;
                cbt_ok.MouseBaseColor = Color.DarkOrange;

                bt_Close.FlatAppearance.MouseDownBackColor = Color.OrangeRed;
                bt_Close.FlatAppearance.MouseOverBackColor = Color.DarkOrange;
            }
            // Set for both roles, after the branch.
            bt_Close.FlatAppearance.BorderColor = UIThemeColor.MainUIColor;
        }

        /// <summary>Aligns the message text (a notice reads better left-aligned).</summary>
        public void ChangeLabelTextAlign(ContentAlignment align)
        {
            // The designer default is MiddleCenter.
            l_smallFont.TextAlign = align;
        }

        public void UpdateMessgage(string targetstr)
        {
            // This can be called from any thread. Invoke blocks the caller until the UI thread has
            // set the text.
            if (this.InvokeRequired)
            {

                this.Invoke(new MethodInvoker(() => this.UpdateMessgage(targetstr)));

            }
            else
            {
                l_smallFont.Text = targetstr;

            }
        }

        private void FrmAlert_Load(object sender, EventArgs e)
        {
            
        }

        private void cbt_cancel_Click(object sender, EventArgs e)
        {
            // By default the button is disabled at once to stop a second click. Setting
            // DialogResult then closes a form shown with ShowDialog. With
            // SetAfterClickEnable(true) the button stays usable and this method leaves
            // DialogResult alone.
            if (!isAfterClickEnable)
            {
                cbt_cancel.Enabled = false;
            }
            // Unlike the OK path, the handler runs before the toast timer is stopped.
            if (NoHandler != null)
            {
                NoHandler(this, e);
            }
            if (frmTimer != null)
            {
                frmTimer.Stop();
                frmTimer.Dispose();
                frmTimer = null;
            }


            if (!isAfterClickEnable)
            {
                // A form shown with Show instead of ShowDialog stays open when this is set, so its
                // caller has to close it.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void cbt_ok_Click(object sender, EventArgs e)
        {
            if (!isAfterClickEnable)
            {
                cbt_ok.Enabled = false;
            }
            // The timer is stopped before YesHandler runs, so a slow handler cannot race the
            // toast's auto-close.
            if (frmTimer != null)
            {
                frmTimer.Stop();
                frmTimer.Dispose();
                frmTimer = null;
            }

            if (YesHandler != null)
            {
                YesHandler(this, e);
            }
            if (!isAfterClickEnable)
            {
                // Set last, after YesHandler has run, so for a modal alert the handler's work is
                // done before ShowDialog returns OK.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void l_bigFont_Click(object sender, EventArgs e)
        {

        }

        private void l_smallFont_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only stops the toast timer and leaves text and buttons alone, so a toast cleared this
        /// way stays open until something else closes it.
        /// </summary>
        public void ClearAll()
        {
            if (frmTimer != null)
            {
                frmTimer.Stop();
                frmTimer.Dispose();
                frmTimer = null;
            }
        }

        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a single left press starts a drag; a double click does not.
            if (e.Button == MouseButtons.Left && e.Clicks == 1)
            {
                YxFudao_PC.Win32.ReleaseCapture();
                // Releasing capture and sending this message hands the drag to Windows, so the
                // borderless form follows the mouse. The release must come first, or the clicked
                // control keeps the mouse. The message text also uses this handler, so dragging it
                // moves the form too.
                YxFudao_PC.Win32.SendMessage(this.Handle, 274, 61458, 0);
            }
        }

        /// <summary>
        /// 设置确定按钮 文本内容
        /// </summary>
        /// <param name="str"></param>
        public void SetBtnYesText(string str)
        {
            // Unlike the constructor's sureInfo, this has no empty check: an empty string clears
            // the button text.
            cbt_ok.Text = str;
        }

        private void bt_Close_Click(object sender, EventArgs e)
        {
            // The designer also gives bt_Close a DialogResult of Cancel, so a modal alert closed
            // here returns Cancel without running NoHandler.
            this.Close();
        }

        public void bt_Close_Visible(bool flag) {
            // The designer hides this button, so an alert has no close box until this is called
            // with true.
            this.bt_Close.Visible = flag;
        }

        /// <summary>Closes the alert from any thread without waiting for it.</summary>
        public void CloseAsync() {
            // Returns at once for a disposed alert, so a late call from a background thread does
            // nothing.
            if (this.IsDisposed) return;
            if (this.InvokeRequired)
            {
                // BeginInvoke only queues the call; the queued call finds InvokeRequired false and
                // takes the else branch.
                this.BeginInvoke(new MethodInvoker(() => CloseAsync()));
            }
            else {
                this.Close();
            }
        }

        /// <summary>Shows (again) the alert from any thread.</summary>
        public void InvokeShow() {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the form has been shown.
                this.Invoke(new MethodInvoker(() => InvokeShow()));
            }
            else {
                this.Show();
            }
        }

        /// <summary>
        /// Shows a progress step (0..10, e.g. 3 of 10 = 30%) and its text as the message.
        /// </summary>
        public void ShowPgsAndTxt(int progress, string text) {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => ShowPgsAndTxt(progress, text)));
                return;
            }
            // Clamps progress to 0..10: 13 becomes 10 and -2 becomes 0; 3 gives three filled and
            // seven empty squares before the text.
            int step = Math.Max(0, Math.Min(10, progress));
            // Already on the UI thread here, so UpdateMessgage sets the label directly.
            UpdateMessgage(string.Format("{0} {1}", new string('■', step) + new string('□', 10 - step), text));
        }

        public void InvokeClose() {
            if (this.InvokeRequired)
            {
                // Blocks the caller until Close has run on the UI thread, unlike CloseAsync.
                this.Invoke(new MethodInvoker(() => InvokeClose()));                
            }
            else {
                this.Close();
            }
        }

        /// <summary>
        /// 隐藏所有按钮
        /// </summary>
        public void HideAllButton() {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => HideAllButton()));
            }
            else
            {
                // Only hides the buttons; DialogResult and the handlers stay as they are.
                cbt_cancel.Visible = false;
                cbt_ok.Visible = false;
            }
        }
        
        /// <summary>
        /// 显示取消按钮
        /// </summary>
        public void ShowCancelButton()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => ShowCancelButton()));
            }
            else
            {
                // Centres the button with the same formula as the constructor, e.g. (380 − 115) /
                // 2 gives 133.
                cbt_cancel.Location = new Point(this.Width / 2 - cbt_cancel.Width / 2, cbt_cancel.Location.Y);
                cbt_cancel.Visible = true;
            }
        }



        /// <summary>
        /// This must be set before the user clicks; it is read at click time.
        /// </summary>
        public void SetAfterClickEnable(bool enable) {
            // A plain field write with no marshalling, read by both click handlers.
            isAfterClickEnable = enable;           
        }

        /// <summary>
        /// 显示ok按钮
        /// </summary>
        public void ShowOkButton()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => ShowOkButton()));
            }
            else
            {
                // Centred like the constructor's Yes case; the cancel button's position is left as
                // it is.
                cbt_ok.Location = new Point(this.Width / 2 - cbt_ok.Width / 2, cbt_ok.Location.Y);
                cbt_ok.Visible = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is stopped before disposal so its Elapsed handler cannot call Close on a
            // disposed form.
            ClearAll();
            // components is the designer container created at the start of InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the title label and the close button sit inside the 40-high top bar,
        /// and the message label takes the body. Both labels send their MouseDown to
        /// p_topBar_MouseDown, so pressing on the title drags the window too.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAlert));
            this.l_bigFont = new System.Windows.Forms.Label();
            this.l_smallFont = new System.Windows.Forms.Label();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.bt_Close = new System.Windows.Forms.Button();
            this.cbt_ok = new CCWin.SkinControl.SkinButton();
            this.cbt_cancel = new CCWin.SkinControl.SkinButton();
            this.p_topBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // l_bigFont
            // 
            this.l_bigFont.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.l_bigFont.BackColor = System.Drawing.Color.Transparent;
            this.l_bigFont.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.l_bigFont.ForeColor = System.Drawing.Color.White;
            this.l_bigFont.Location = new System.Drawing.Point(17, 2);
            this.l_bigFont.Name = "l_bigFont";
            this.l_bigFont.Size = new System.Drawing.Size(351, 36);
            this.l_bigFont.TabIndex = 0;
            this.l_bigFont.Text = "正在连线老师";
            this.l_bigFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.l_bigFont.Click += new System.EventHandler(this.l_bigFont_Click);
            this.l_bigFont.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // l_smallFont
            // 
            this.l_smallFont.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.l_smallFont.Cursor = System.Windows.Forms.Cursors.Default;
            this.l_smallFont.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.l_smallFont.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.l_smallFont.Location = new System.Drawing.Point(27, 41);
            this.l_smallFont.Name = "l_smallFont";
            this.l_smallFont.Size = new System.Drawing.Size(317, 111);
            this.l_smallFont.TabIndex = 0;
            this.l_smallFont.Text = "等待老师的应答可能需要几分钟，请稍后...";
            this.l_smallFont.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.l_smallFont.Click += new System.EventHandler(this.l_smallFont_Click);
            this.l_smallFont.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // p_topBar
            // 
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.p_topBar.Controls.Add(this.bt_Close);
            this.p_topBar.Controls.Add(this.l_bigFont);
            this.p_topBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_topBar.Location = new System.Drawing.Point(0, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(380, 40);
            this.p_topBar.TabIndex = 38;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // bt_Close
            // 
            this.bt_Close.BackColor = System.Drawing.Color.Transparent;
            this.bt_Close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_Close.FlatAppearance.BorderSize = 0;
            this.bt_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_Close.Image = global::YxFudao_PC.Properties.Resources.close;
            this.bt_Close.Location = new System.Drawing.Point(345, 5);
            this.bt_Close.Name = "bt_Close";
            this.bt_Close.Size = new System.Drawing.Size(30, 30);
            this.bt_Close.TabIndex = 41;
            this.bt_Close.Text = " ";
            this.bt_Close.UseVisualStyleBackColor = false;
            this.bt_Close.Visible = false;
            this.bt_Close.Click += new System.EventHandler(this.bt_Close_Click);
            // 
            // cbt_ok
            // 
            this.cbt_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbt_ok.BackColor = System.Drawing.Color.Transparent;
            this.cbt_ok.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.cbt_ok.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.cbt_ok.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbt_ok.DialogResult = System.Windows.Forms.DialogResult.None;
            this.cbt_ok.DownBack = null;
            this.cbt_ok.FadeGlow = false;
            this.cbt_ok.ForeColor = System.Drawing.Color.White;
            this.cbt_ok.GlowColor = System.Drawing.Color.Transparent;
            this.cbt_ok.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(174)))), ((int)(((byte)(248)))));
            this.cbt_ok.IsDrawGlass = false;
            this.cbt_ok.Location = new System.Drawing.Point(229, 160);
            this.cbt_ok.MouseBack = null;
            this.cbt_ok.Name = "cbt_ok";
            this.cbt_ok.NormlBack = null;
            this.cbt_ok.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.cbt_ok.Size = new System.Drawing.Size(115, 30);
            this.cbt_ok.TabIndex = 39;
            this.cbt_ok.Text = "确定";
            this.cbt_ok.UseVisualStyleBackColor = false;
            this.cbt_ok.Click += new System.EventHandler(this.cbt_ok_Click);
            // 
            // cbt_cancel
            // 
            this.cbt_cancel.BackColor = System.Drawing.Color.White;
            this.cbt_cancel.BaseColor = System.Drawing.Color.White;
            this.cbt_cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.cbt_cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.cbt_cancel.DownBack = null;
            this.cbt_cancel.DownBaseColor = System.Drawing.Color.Silver;
            this.cbt_cancel.FadeGlow = false;
            this.cbt_cancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.cbt_cancel.GlowColor = System.Drawing.Color.Transparent;
            this.cbt_cancel.InnerBorderColor = System.Drawing.Color.White;
            this.cbt_cancel.IsDrawGlass = false;
            this.cbt_cancel.Location = new System.Drawing.Point(30, 160);
            this.cbt_cancel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.cbt_cancel.MouseBack = null;
            this.cbt_cancel.MouseBaseColor = System.Drawing.Color.White;
            this.cbt_cancel.Name = "cbt_cancel";
            this.cbt_cancel.NormlBack = null;
            this.cbt_cancel.Radius = 4;
            this.cbt_cancel.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.cbt_cancel.Size = new System.Drawing.Size(115, 30);
            this.cbt_cancel.TabIndex = 40;
            this.cbt_cancel.Text = "取消";
            this.cbt_cancel.UseVisualStyleBackColor = false;
            this.cbt_cancel.Click += new System.EventHandler(this.cbt_cancel_Click);
            // 
            // FrmAlert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(380, 200);
            this.ControlBox = false;
            this.Controls.Add(this.cbt_cancel);
            this.Controls.Add(this.cbt_ok);
            this.Controls.Add(this.p_topBar);
            this.Controls.Add(this.l_smallFont);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(380, 200);
            this.MinimumSize = new System.Drawing.Size(380, 200);
            this.Name = "FrmAlert";
            this.Text = "";
            this.Load += new System.EventHandler(this.FrmAlert_Load);
            this.p_topBar.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
