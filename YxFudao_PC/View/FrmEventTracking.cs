/*
 * Window that shows tracked events as they are reported. The constructor registers doLog with
 * TalveLix.Log.StaticsBll.Instance, and each event string that arrives there is prefixed with a
 * timestamp and handed to appendLog. appendLog shows the line in two places: as the only text of
 * the latest-event box, and as a new line in the scrolling history box. OnClosing unregisters the
 * handler again, and the clear button empties only the history box.
 */
using CCWin;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.View
{
    public class FrmEventTracking : CCSkinMain
    {
        private System.Windows.Forms.Label lbl_latestEvent;
        private System.Windows.Forms.Panel p_topBar;
        private System.Windows.Forms.Label lbl_title;
        private System.Windows.Forms.Panel panel_body;
        private Label lbl_historyLog;
        private CCWin.SkinControl.SkinButton btn_clear;
        private System.Windows.Forms.Button bt_close;
        private TextBox textBox_latestLog;
        private TextBox textBox_historyLog;
        private CCWin.SkinControl.SkinPanel skinPanel1;
        private CCWin.SkinControl.SkinPanel skinPanel2;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FrmEventTracking()
        {
            InitializeComponent();
            // The handler is registered after InitializeComponent, so both text boxes already
            // exist when the first callback can arrive.
            TalveLix.Log.StaticsBll.Instance.SetLogTestHandler(doLog);
        }

        /// <summary>
        /// For an event string "login", the line passed on is the current time in yyyy-MM-dd
        /// HH:mm:ss format, followed by " | login".
        /// </summary>
        public void doLog(string actionEvent)
        {
            string logText = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " | "
                + actionEvent;
            this.appendLog(logText);
        }


        protected override void OnClosing(CancelEventArgs e)
        {
            // Pairs with the registration in the constructor and runs before the base closing
            // logic.
            TalveLix.Log.StaticsBll.Instance.RemoveLogTestHandler();
            base.OnClosing(e);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            textBox_historyLog.Clear();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Forwards the top bar's mouse-down to the form's own OnMouseDown, as if the press had hit
        /// the form surface.
        /// </summary>
        private void p_topBar_MouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        private void appendLog(string logText)
        {
            try
            {
                // When the caller is not on the UI thread, the same call is posted with
                // BeginInvoke and this call returns at once; the posted call then takes the else
                // branch on the UI thread.
                if (this.InvokeRequired)
                {
                    MethodInvoker m = new MethodInvoker(() => { this.appendLog(logText); });
                    this.BeginInvoke(m);
                }
                else
                {
                    // The history keeps one entry per line, and ScrollToCaret keeps the newest
                    // line in view.
                    textBox_historyLog.AppendText(logText);
                    textBox_historyLog.AppendText(Environment.NewLine);
                    textBox_historyLog.ScrollToCaret();

                    // The latest box is cleared first, so it holds just the newest entry.
                    textBox_latestLog.Clear();
                    textBox_latestLog.AppendText(logText);
                }
            }
            catch (Exception ex)
            {
                // Any exception is written to the console and otherwise ignored, for example
                // BeginInvoke being called when the form has no window handle.
                Console.Write(ex.Message);
            }
        }

        /// <summary>
        /// Uses the same marshal-to-UI-thread pattern as appendLog, but clears only the history
        /// box.
        /// </summary>
        private void clearLog()
        {
            if (this.InvokeRequired)
            {
                MethodInvoker m = new MethodInvoker(() => { this.clearLog(); });
                this.BeginInvoke(m);
            }
            else
            {
                textBox_historyLog.Clear();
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEventTracking));
            this.lbl_latestEvent = new System.Windows.Forms.Label();
            this.p_topBar = new System.Windows.Forms.Panel();
            this.bt_close = new System.Windows.Forms.Button();
            this.lbl_title = new System.Windows.Forms.Label();
            this.panel_body = new System.Windows.Forms.Panel();
            this.skinPanel2 = new CCWin.SkinControl.SkinPanel();
            this.textBox_latestLog = new System.Windows.Forms.TextBox();
            this.skinPanel1 = new CCWin.SkinControl.SkinPanel();
            this.textBox_historyLog = new System.Windows.Forms.TextBox();
            this.lbl_historyLog = new System.Windows.Forms.Label();
            this.btn_clear = new CCWin.SkinControl.SkinButton();
            this.p_topBar.SuspendLayout();
            this.panel_body.SuspendLayout();
            this.skinPanel2.SuspendLayout();
            this.skinPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_latestEvent
            // 
            this.lbl_latestEvent.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_latestEvent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_latestEvent.Location = new System.Drawing.Point(15, 3);
            this.lbl_latestEvent.Name = "lbl_latestEvent";
            this.lbl_latestEvent.Size = new System.Drawing.Size(93, 25);
            this.lbl_latestEvent.TabIndex = 2;
            this.lbl_latestEvent.Text = "最新事件埋点";
            this.lbl_latestEvent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // p_topBar
            // 
            this.p_topBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.p_topBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.p_topBar.Controls.Add(this.bt_close);
            this.p_topBar.Controls.Add(this.lbl_title);
            this.p_topBar.Location = new System.Drawing.Point(1, 0);
            this.p_topBar.Name = "p_topBar";
            this.p_topBar.Size = new System.Drawing.Size(441, 35);
            this.p_topBar.TabIndex = 58;
            this.p_topBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.p_topBar_MouseDown);
            // 
            // bt_close
            // 
            this.bt_close.BackColor = System.Drawing.Color.Transparent;
            this.bt_close.BackgroundImage = global::YxFudao_PC.Properties.Resources.close;
            this.bt_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bt_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_close.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt_close.FlatAppearance.BorderSize = 0;
            this.bt_close.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.bt_close.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.bt_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bt_close.Location = new System.Drawing.Point(401, 0);
            this.bt_close.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.bt_close.Name = "bt_close";
            this.bt_close.Size = new System.Drawing.Size(40, 35);
            this.bt_close.TabIndex = 38;
            this.bt_close.TabStop = false;
            this.bt_close.UseVisualStyleBackColor = false;
            this.bt_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // lbl_title
            // 
            this.lbl_title.BackColor = System.Drawing.Color.Transparent;
            this.lbl_title.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_title.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_title.ForeColor = System.Drawing.Color.White;
            this.lbl_title.Location = new System.Drawing.Point(17, 7);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(93, 20);
            this.lbl_title.TabIndex = 37;
            this.lbl_title.Text = "事件埋点测试";
            // 
            // panel_body
            // 
            this.panel_body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_body.Controls.Add(this.skinPanel2);
            this.panel_body.Controls.Add(this.skinPanel1);
            this.panel_body.Controls.Add(this.lbl_historyLog);
            this.panel_body.Controls.Add(this.btn_clear);
            this.panel_body.Controls.Add(this.lbl_latestEvent);
            this.panel_body.Location = new System.Drawing.Point(3, 42);
            this.panel_body.Name = "panel_body";
            this.panel_body.Size = new System.Drawing.Size(435, 348);
            this.panel_body.TabIndex = 59;
            // 
            // skinPanel2
            // 
            this.skinPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skinPanel2.BackColor = System.Drawing.Color.Transparent;
            this.skinPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.skinPanel2.Controls.Add(this.textBox_latestLog);
            this.skinPanel2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanel2.DownBack = null;
            this.skinPanel2.Location = new System.Drawing.Point(22, 32);
            this.skinPanel2.MouseBack = null;
            this.skinPanel2.Name = "skinPanel2";
            this.skinPanel2.NormlBack = null;
            this.skinPanel2.Size = new System.Drawing.Size(388, 22);
            this.skinPanel2.TabIndex = 79;
            // 
            // textBox_latestLog
            // 
            this.textBox_latestLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_latestLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_latestLog.Location = new System.Drawing.Point(4, 4);
            this.textBox_latestLog.Name = "textBox_latestLog";
            this.textBox_latestLog.Size = new System.Drawing.Size(381, 14);
            this.textBox_latestLog.TabIndex = 78;
            // 
            // skinPanel1
            // 
            this.skinPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.skinPanel1.BackColor = System.Drawing.Color.Transparent;
            this.skinPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.skinPanel1.Controls.Add(this.textBox_historyLog);
            this.skinPanel1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanel1.DownBack = null;
            this.skinPanel1.Location = new System.Drawing.Point(22, 90);
            this.skinPanel1.MouseBack = null;
            this.skinPanel1.Name = "skinPanel1";
            this.skinPanel1.NormlBack = null;
            this.skinPanel1.Size = new System.Drawing.Size(388, 219);
            this.skinPanel1.TabIndex = 77;
            // 
            // textBox_historyLog
            // 
            this.textBox_historyLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_historyLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_historyLog.Location = new System.Drawing.Point(5, 2);
            this.textBox_historyLog.Multiline = true;
            this.textBox_historyLog.Name = "textBox_historyLog";
            this.textBox_historyLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_historyLog.Size = new System.Drawing.Size(380, 214);
            this.textBox_historyLog.TabIndex = 1;
            // 
            // lbl_historyLog
            // 
            this.lbl_historyLog.BackColor = System.Drawing.Color.White;
            this.lbl_historyLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbl_historyLog.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_historyLog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lbl_historyLog.Location = new System.Drawing.Point(15, 62);
            this.lbl_historyLog.Name = "lbl_historyLog";
            this.lbl_historyLog.Size = new System.Drawing.Size(93, 24);
            this.lbl_historyLog.TabIndex = 74;
            this.lbl_historyLog.Text = "历史事件埋点";
            this.lbl_historyLog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_clear
            // 
            this.btn_clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_clear.BackColor = System.Drawing.Color.Transparent;
            this.btn_clear.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.btn_clear.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.btn_clear.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_clear.DownBack = null;
            this.btn_clear.DownBaseColor = System.Drawing.Color.DarkOrange;
            this.btn_clear.FadeGlow = false;
            this.btn_clear.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_clear.ForeColor = System.Drawing.Color.White;
            this.btn_clear.GlowColor = System.Drawing.Color.Transparent;
            this.btn_clear.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(102)))), ((int)(((byte)(75)))));
            this.btn_clear.IsDrawGlass = false;
            this.btn_clear.Location = new System.Drawing.Point(349, 315);
            this.btn_clear.MouseBack = null;
            this.btn_clear.MouseBaseColor = System.Drawing.Color.OrangeRed;
            this.btn_clear.Name = "btn_clear";
            this.btn_clear.NormlBack = null;
            this.btn_clear.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btn_clear.Size = new System.Drawing.Size(64, 26);
            this.btn_clear.TabIndex = 70;
            this.btn_clear.Text = "清空";
            this.btn_clear.UseVisualStyleBackColor = false;
            this.btn_clear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // FrmEventTracking
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ClientSize = new System.Drawing.Size(443, 394);
            this.ControlBox = false;
            this.Controls.Add(this.panel_body);
            this.Controls.Add(this.p_topBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEventTracking";
            this.ShowDrawIcon = false;
            this.Text = "";
            this.p_topBar.ResumeLayout(false);
            this.panel_body.ResumeLayout(false);
            this.skinPanel2.ResumeLayout(false);
            this.skinPanel2.PerformLayout();
            this.skinPanel1.ResumeLayout(false);
            this.skinPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
