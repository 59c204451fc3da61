/*
 * Shows a modal alert with a title, a main message, an optional second line, OK and/or Cancel
 * buttons and an optional icon. The static ShowDialogForm chooses a host window, either the given
 * parent or the one stored by SetParentForm. It marshals to that window's UI thread when needed
 * and then builds a fresh FrmAlert. The ShowDialog overloads centre the labels, colour the buttons
 * by user type, choose the buttons and icon, and then block until the user answers. With no host
 * window at all, the system MessageBox is shown instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using YxFudao_PC.Properties;
using YxFudao_PC.SynerelApi;

namespace YxFudao_PC.ComponentV2.Common
{
    /// <summary>
    /// Inherits the borderless window of BaseForm; InitializeComponent turns on EnabledShadow
    /// before the handle exists, so the drop shadow class style is applied when the handle is first
    /// created.
    /// </summary>
    public class FrmAlert : BaseForm
    {
        /// <summary>
        /// Null until SetParentForm is called, and a null here makes ShowDialogForm fall back to
        /// MessageBox when no parentform is passed.
        /// </summary>
        private static System.Windows.Forms.Form mainForm;

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lbl_Top_Title;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.PictureBox picTitle;
        private System.Windows.Forms.Label lbl_MainMessage;
        private System.Windows.Forms.Label lbl_DeputyMessage;
        private BaseButton btnOk;
        private BaseButton btnCancel;

        /// <summary>
        /// 设置信息框父窗体
        /// </summary>
        /// <param name="form"></param>
        public static void SetParentForm(System.Windows.Forms.Form form)
        {
            // Static and shared by every alert; used only when ShowDialogForm gets no parentform.
            mainForm = form;
        }

        /// <summary>
        /// 显示信息框
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="mainmessage">主信息</param>
        /// <param name="deputymessage">副信息</param>
        /// <returns></returns>
        public new DialogResult ShowDialog(string title, string mainmessage, string deputymessage = null,
            MessageBoxButtons button = MessageBoxButtons.OKCancel, MessageBoxIcon icon = MessageBoxIcon.None)
        {
            // The AutoSize title keeps the designer's left position (8, 10) in the top bar and is
            // not centred.
            lbl_Top_Title.Text = title;

            lbl_MainMessage.Text = mainmessage;
            //副标题为空时，主标题调整为两行
            if (string.IsNullOrEmpty(deputymessage))
            {
                // With no second line, the main message sits lower (y 110 instead of 85) so the
                // single block stays visually centred.
                lbl_MainMessage.Location = new Point(lbl_MainMessage.Location.X, 110);
            }
            else
            {
                lbl_MainMessage.Location = new Point(lbl_MainMessage.Location.X, 85);
            }
            // This must come after Text is set, because the AutoSize label resizes to its text.
            // Example: form width 358 and label width 120 give x = (358 - 120) / 2 = 119.
            lbl_MainMessage.Location = new Point((this.Width - lbl_MainMessage.Width) / 2, lbl_MainMessage.Location.Y);

            // A null or empty deputymessage leaves the label with no text, so nothing shows under
            // the main message.
            lbl_DeputyMessage.Text = deputymessage;
            // MaximumSize caps this label at 288 wide, so longer text wraps; at that width the
            // label lands at x = (358 - 288) / 2 = 35.
            lbl_DeputyMessage.Location = new Point((this.Width - lbl_DeputyMessage.Width) / 2, lbl_DeputyMessage.Location.Y);

            // Teachers get blue tones; every other user type gets red-orange.
            btnCancel.ButtonTextColor = Global.utype == UserType.teacher ? Color.FromArgb(0, 113, 212) : Color.FromArgb(255, 69, 35);
            // The cancel button is outlined, so only its text and frame change colour; the
            // designer's defaults are the teacher colours.
            btnCancel.FrameColor = Global.utype == UserType.teacher ? Color.FromArgb(159, 211, 255) : Color.FromArgb(255, 153, 133);

            // OK is a solid button, so its fill colours for hover and rest are what change between
            // the two palettes.
            btnOk.MouseEnterColor = Global.utype == UserType.teacher ? Color.FromArgb(105, 185, 255) : Color.FromArgb(255, 147, 126);
            btnOk.MouseLeaveColor = Global.utype == UserType.teacher ? Color.FromArgb(32, 151, 255) : Color.FromArgb(255, 77, 44);
            switch (button)
            {
                case MessageBoxButtons.OK:
                    btnCancel.Visible = false;
                    // With only OK, that button is centred. Button values other than OK and
                    // OKCancel leave both buttons as laid out by the designer.
                    btnOk.Location = new Point((this.Width - btnOk.Width) / 2, btnOk.Location.Y);
                    btnOk.Visible = true;
                    break;
                // With both buttons, the designer positions are kept: Cancel at x 87 and OK at x
                // 196, both at y 223.
                case MessageBoxButtons.OKCancel:
                    btnCancel.Visible = true;
                    btnOk.Visible = true;
                    break;
            }
            // Asterisk, Hand and Exclamation are the same enum values as Information, Error/Stop
            // and Warning. Any other icon, None included, leaves picTitle hidden.
            switch (icon)
            {
                case MessageBoxIcon.Asterisk:
                    picTitle.Visible = true;
                    picTitle.BackgroundImage = Properties.Resources.alertinfo;
                    break;
                case MessageBoxIcon.Hand:
                    picTitle.Visible = true;
                    picTitle.BackgroundImage = Properties.Resources.alerterror;
                    break;
                case MessageBoxIcon.Exclamation:
                    picTitle.Visible = true;
                    picTitle.BackgroundImage = Properties.Resources.alertjinggao;
                    break;
            }
            // This replaces any StartPosition set by the caller, including the CenterParent given
            // in ShowDialogForm.
            this.StartPosition = FormStartPosition.CenterScreen;
            // This blocks until a button sets DialogResult or the window is closed. Closing it
            // with the close button returns Cancel, because a modal form closed while its result
            // is None reports Cancel.
            return base.ShowDialog();
        }

        /// <summary>
        /// 显示信息框
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="mainmessage">主信息</param>
        /// <param name="deputymessage">副信息</param>
        /// <param name="okButtonText">确定按钮文本</param>
        /// <param name="cancelButtonText">取消按钮文本</param>
        /// <returns></returns>
        public DialogResult ShowDialog(string title, string mainmessage, string deputymessage, string okButtonText, string cancelButtonText = null,
            MessageBoxButtons button = MessageBoxButtons.OKCancel, MessageBoxIcon icon = MessageBoxIcon.None)
        {
            // Texts are applied before the shared overload runs. A null cancelButtonText is passed
            // on as is.
            btnOk.ButtonText = okButtonText;
            // Set before the shared overload, which only changes colours, visibility and OK's
            // position, so the texts chosen here are the ones drawn.
            btnCancel.ButtonText = cancelButtonText;
            return this.ShowDialog(title, mainmessage, deputymessage, button, icon);
        }
        /// <summary>
        /// Mirrors the ShowDialogForm signature so Control.Invoke can target it across threads.
        /// </summary>
        private delegate DialogResult ShowDialogFormDlg(string title, string mainmessage, string deputymessage = null,
            MessageBoxButtons button = MessageBoxButtons.OKCancel, MessageBoxIcon icon = MessageBoxIcon.None, System.Windows.Forms.Form parentform = null);

        /// <summary>
        /// 显示窗体，有父窗体，则以父窗体为中心，否则以屏幕为中心；在窗体显示中，将窗体的OnlyWindowThisProcess这个属性设为false，那么其子窗体才能在自己一个进程中显示 
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="mainmessage">主信息</param>
        /// <param name="deputymessage">副信息</param>
        /// <param name="button"></param>
        /// <param name="icon"></param>
        /// <param name="parentform">父窗体</param>
        /// <returns></returns>
        public static DialogResult ShowDialogForm(string title, string mainmessage, string deputymessage = null,
            MessageBoxButtons button = MessageBoxButtons.OKCancel, MessageBoxIcon icon = MessageBoxIcon.None, System.Windows.Forms.Form parentform = null)
        {
            // An explicit parentform always wins over the static mainForm; the chosen window only
            // decides the thread and the fallback, not where the dialog appears.
            System.Windows.Forms.Form form = null;
            if (parentform != null)
            {
                form = parentform;
            }
            else
            {
                form = mainForm;
            }
            if (form != null)
            {
                // True when the caller runs on a thread other than the one that created the form,
                // for example a Task or network callback.
                if (form.InvokeRequired)
                {
                    // The delegate points back at this same static method, so the call on the UI
                    // thread takes the non-Invoke branch.
                    ShowDialogFormDlg showdlg = new ShowDialogFormDlg(ShowDialogForm);
                    try
                    {
                        // Invoke runs ShowDialogForm again on the form's UI thread and blocks this
                        // caller until the dialog closes. It passes the original parentform, so a
                        // null parentform picks mainForm again. Any exception from the call or the
                        // dialog comes back as Cancel.
                        var result = (DialogResult)form.Invoke(showdlg, new object[] { title, mainmessage, deputymessage, button, icon, parentform });
                        return result;
                    }
                    catch (Exception ex)
                    {
                        return DialogResult.Cancel;
                    }
                }
                else
                {
                    // Each call builds a new FrmAlert, so no dialog state carries over between
                    // calls.
                    return new FrmAlert() { StartPosition = System.Windows.Forms.FormStartPosition.CenterParent }.ShowDialog(title, mainmessage, deputymessage, button, icon);
                }
            }
            else
            {
                // With no parentform and no SetParentForm call, the system MessageBox is shown
                // instead, and deputymessage is not displayed.
                return MessageBox.Show(mainmessage, title, button, icon);
            }
        }

        public FrmAlert()
        {
            InitializeComponent();
        }
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it and makes ShowDialog
        /// return this value.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Returns OK to the caller through the same DialogResult mechanism as Cancel.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Wired to MouseClick, so only a mouse click on the close button closes the alert this
        /// way, and the result then becomes Cancel.
        /// </summary>
        private void btnClose_MouseClick(object sender, MouseEventArgs e)
        {
            this.Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The minimum and maximum sizes both equal the 358 by 273 client size, so the alert cannot
        /// be resized. The centring maths in ShowDialog relies on this fixed width.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lbl_Top_Title = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.lbl_MainMessage = new System.Windows.Forms.Label();
            this.btnOk = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.btnCancel = new YxFudao_PC.ComponentV2.Common.BaseButton();
            this.picTitle = new System.Windows.Forms.PictureBox();
            this.lbl_DeputyMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.pnlTop.Controls.Add(this.lbl_Top_Title);
            this.pnlTop.Controls.Add(this.btnClose);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(358, 38);
            this.pnlTop.TabIndex = 9;
            // 
            // lbl_Top_Title
            // 
            this.lbl_Top_Title.AutoSize = true;
            this.lbl_Top_Title.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Top_Title.Location = new System.Drawing.Point(8, 10);
            this.lbl_Top_Title.Name = "lbl_Top_Title";
            this.lbl_Top_Title.Size = new System.Drawing.Size(8, 10);
            this.lbl_Top_Title.TabIndex = 5;
            this.lbl_Top_Title.Text = "标题";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::YxFudao_PC.Properties.Resources.icon_main_top_close;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(328, 10);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(20, 20);
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnClose_MouseClick);
            // 
            // lbl_MainMessage
            // 
            this.lbl_MainMessage.AutoSize = true;
            this.lbl_MainMessage.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_MainMessage.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_MainMessage.Location = new System.Drawing.Point(158, 85);
            this.lbl_MainMessage.Name = "lbl_MainMessage";
            this.lbl_MainMessage.Size = new System.Drawing.Size(8, 10);
            this.lbl_MainMessage.TabIndex = 5;
            this.lbl_MainMessage.Text = "主信息";
            // 
            // lbl_DeputyMessage
            // 
            this.lbl_DeputyMessage.AutoSize = true;
            this.lbl_DeputyMessage.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_DeputyMessage.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbl_DeputyMessage.Location = new System.Drawing.Point(158, 115);
            this.lbl_DeputyMessage.MaximumSize = new System.Drawing.Size(288, 0);
            this.lbl_DeputyMessage.Name = "lbl_DeputyMessage";
            this.lbl_DeputyMessage.Size = new System.Drawing.Size(37, 20);
            this.lbl_DeputyMessage.TabIndex = 7;
            this.lbl_DeputyMessage.Text = "副消息";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ButtonText = "取消";
            this.btnCancel.ButtonTextColor = System.Drawing.Color.FromArgb(0, 113, 212);
            this.btnCancel.ButtonTextFont = new System.Drawing.Font("微软雅黑", 12F);
            this.btnCancel.ButtonTextLocation = new System.Drawing.Point(25, 3);
            this.btnCancel.Enable = true;
            this.btnCancel.FillDisableColor = System.Drawing.Color.FromArgb(91, 95, 102);
            this.btnCancel.FrameColor = System.Drawing.Color.FromArgb(159, 211, 255);
            this.btnCancel.Location = new System.Drawing.Point(87, 223);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCancel.MouseEnterColor = System.Drawing.Color.Transparent;
            this.btnCancel.MouseLeaveColor = System.Drawing.Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Radius = 27;
            this.btnCancel.Size = new System.Drawing.Size(90, 30);
            this.btnCancel.Solid = false;
            this.btnCancel.TabIndex = 0;
            this.btnCancel.TextAlignMiddleCenter = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.ButtonText = "确定";
            this.btnOk.ButtonTextColor = System.Drawing.Color.White;
            this.btnOk.ButtonTextFont = new System.Drawing.Font("微软雅黑", 12F);
            this.btnOk.ButtonTextLocation = new System.Drawing.Point(23, 3);
            this.btnOk.Enable = true;
            this.btnOk.FillDisableColor = System.Drawing.Color.FromArgb(91, 95, 102);
            this.btnOk.FrameColor = System.Drawing.Color.Transparent;
            this.btnOk.Location = new System.Drawing.Point(196, 223);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnOk.MouseEnterColor = System.Drawing.Color.FromArgb(105, 185, 255);
            this.btnOk.MouseLeaveColor = System.Drawing.Color.FromArgb(32, 151, 255);
            this.btnOk.Name = "btnOk";
            this.btnOk.Radius = 27;
            this.btnOk.Size = new System.Drawing.Size(100, 30);
            this.btnOk.Solid = true;
            this.btnOk.TabIndex = 1;
            this.btnOk.TextAlignMiddleCenter = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // picTitle
            // 
            this.picTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picTitle.Location = new System.Drawing.Point(20, 20);
            this.picTitle.Name = "picTitle";
            this.picTitle.Size = new System.Drawing.Size(20, 20);
            this.picTitle.TabIndex = 6;
            this.picTitle.TabStop = false;
            this.picTitle.Visible = false;
            // 
            // FrmAlert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(358, 273);
            this.Controls.Add(this.picTitle);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.lbl_MainMessage);
            this.Controls.Add(this.lbl_DeputyMessage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.EnabledShadow = true;
            this.MaximumSize = new System.Drawing.Size(358, 273);
            this.MinimumSize = new System.Drawing.Size(358, 273);
            this.Name = "FrmAlert";
            this.Text = "FrmAlert";
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
