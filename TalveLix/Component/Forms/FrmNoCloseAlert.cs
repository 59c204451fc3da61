/*
 * A modal alert form shows a title, a main and a secondary message, and OK and Cancel buttons, and
 * it refuses to close until CanClose is true. Instances come either from the shared one that
 * GetSingleMode creates lazily, or from the fresh one that the static ShowDialogForm creates on
 * each call. ShowDialogForm resolves a parent form, either its argument or the static one set
 * through SetParentForm. It then moves the call onto that parent's UI thread, or falls back to a
 * plain MessageBox. The instance ShowDialog overloads fill and position the controls and then
 * block in the modal loop. UpdateMainMessage and UpdateDeputyMessage change the label text from
 * any thread.
 */
using YxFudao_PC.ComponentV2.Common;

namespace TalveLix.Component.Forms
{
    using TalveLix.Models;
    using UserType = FenvaTix.Core.CoreApi.AppUserType;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmNoCloseAlert : BaseForm
    {
        /// <summary>
        /// GetSingleMode reads and fills this field. Because it is public, other code can also
        /// replace or clear it, and GetSingleMode builds a new form only when it is null.
        /// </summary>
        public static FrmNoCloseAlert frm = null;
        /// <summary>
        /// This is the fallback parent for ShowDialogForm when no parentform is passed. As a static
        /// field, it is shared by every instance and thread.
        /// </summary>
        private static Form mainForm;
        /// <summary>
        /// OnClosing reads this flag to allow or cancel a close. Within this class only btnOk_Click
        /// sets it, and nothing here sets it back to false.
        /// </summary>
        public bool CanClose;
        /// <summary>
        /// This chooses what btnClose_MouseClick does. It starts as calling Close and changes only
        /// through SetBtnCloseIsClose.
        /// </summary>
        private bool btnCloseIsclose = true;
        private IContainer components;
        private Panel pnlTop;
        private Label lbl_Top_Title;
        private Button btnClose;
        private PictureBox picTitle;
        private Label lbl_MainMessage;
        private Label lbl_DeputyMessage;
        private BaseButton btnOk;
        private BaseButton btnCancel;

        /// <summary>
        /// The constructor is private, so instances come only from GetSingleMode and
        /// ShowDialogForm.
        /// </summary>
        private FrmNoCloseAlert()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnClose_MouseClick(object sender, MouseEventArgs e)
        {
            // Close() also passes through OnClosing, so with CanClose false this branch has no
            // visible effect either.
            if (btnCloseIsclose)
                Close();
            else
                DialogResult = DialogResult.Cancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // This must be set before DialogResult. Assigning DialogResult on a modal form
            // triggers the close, and OnClosing checks this flag.
            CanClose = true;
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so this branch runs only if something
            // else assigns it, and base.Dispose does the remaining cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This lazily creates one shared instance and keeps reusing it. Text, positions, colours
        /// and CanClose persist between shows.
        /// </summary>
        public static FrmNoCloseAlert GetSingleMode()
        {
            // The form is built on the first call and then returned on later calls until frm is
            // set back to null.
            if (frm == null)
            {
                FrmNoCloseAlert alert = new FrmNoCloseAlert();
                frm = alert;
            }
            return frm;
        }

        public void HideBtnClose()
        {
            // Nothing in this class makes the button visible again, so it stays hidden on later
            // shows of the same instance.
            btnClose.Visible = false;
        }

        /// <summary>
        /// This builds a fixed 358 x 273 layout (0x166 x 0x111). The minimum and maximum sizes are
        /// pinned to that size so the form cannot be resized, and ShowDialog centres the labels and
        /// buttons against this width.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTop = new Panel();
            this.lbl_Top_Title = new Label();
            this.btnClose = new Button();
            this.lbl_MainMessage = new Label();
            this.btnOk = new BaseButton();
            this.btnCancel = new BaseButton();
            this.picTitle = new PictureBox();
            this.lbl_DeputyMessage = new Label();
            this.pnlTop.SuspendLayout();
            ((ISupportInitialize)this.picTitle).BeginInit();
            base.SuspendLayout();
            this.pnlTop.BackColor = Color.FromArgb(0xf6, 0xf6, 0xf6);
            this.pnlTop.Controls.Add(this.lbl_Top_Title);
            this.pnlTop.Controls.Add(this.btnClose);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(0x166, 0x26);
            this.pnlTop.TabIndex = 9;
            this.lbl_Top_Title.AutoSize = true;
            this.lbl_Top_Title.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lbl_Top_Title.Location = new Point(8, 10);
            this.lbl_Top_Title.Name = "lbl_Top_Title";
            this.lbl_Top_Title.Size = new Size(0x25, 0x14);
            this.lbl_Top_Title.TabIndex = 5;
            this.lbl_Top_Title.Text = "标题";
            this.btnClose.BackColor = Color.Transparent;
            this.btnClose.BackgroundImage = YxFudao_PC.Properties.Resources.icon_main_top_close;
            this.btnClose.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Location = new Point(0x148, 10);
            this.btnClose.Margin = new Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(20, 20);
            this.btnClose.TabIndex = 6;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.MouseClick += new MouseEventHandler(this.btnClose_MouseClick);
            this.lbl_MainMessage.AutoSize = true;
            this.lbl_MainMessage.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lbl_MainMessage.ForeColor = Color.FromArgb(0x33, 0x33, 0x33);
            this.lbl_MainMessage.Location = new Point(0x9e, 0x55);
            this.lbl_MainMessage.MaximumSize = new Size(0x120, 0);
            this.lbl_MainMessage.Name = "lbl_MainMessage";
            this.lbl_MainMessage.Size = new Size(0x33, 0x14);
            this.lbl_MainMessage.TabIndex = 5;
            this.lbl_MainMessage.Text = "主信息";
            this.btnOk.Anchor = AnchorStyles.Right;
            this.btnOk.ButtomImageAlignMiddleCenter = false;
            this.btnOk.ButtonImage = null;
            this.btnOk.ButtonImageRectangle = new Rectangle(0, 0, 0, 0);
            this.btnOk.ButtonText = "确定";
            this.btnOk.ButtonTextColor = Color.White;
            this.btnOk.ButtonTextFont = new Font("微软雅黑", 12f);
            this.btnOk.ButtonTextLocation = new Point(0x1f, 3);
            this.btnOk.Enable = true;
            this.btnOk.FillDisableColor = Color.FromArgb(0x5b, 0x5f, 0x66);
            this.btnOk.FrameColor = Color.Transparent;
            this.btnOk.Location = new Point(0xc4, 0xdf);
            this.btnOk.Margin = new Padding(4);
            this.btnOk.MouseClickColor = Color.Transparent;
            this.btnOk.MouseEnterColor = Color.FromArgb(0x69, 0xb9, 0xff);
            this.btnOk.MouseLeaveColor = Color.FromArgb(0x20, 0x97, 0xff);
            this.btnOk.Name = "btnOk";
            this.btnOk.Radius = 0x1c;
            this.btnOk.Select = false;
            this.btnOk.Size = new Size(100, 30);
            this.btnOk.Solid = true;
            this.btnOk.TabIndex = 1;
            this.btnOk.TextAlignMiddleCenter = true;
            this.btnOk.TooTtipString = "";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Anchor = AnchorStyles.Right;
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.ButtomImageAlignMiddleCenter = false;
            this.btnCancel.ButtonImage = null;
            this.btnCancel.ButtonImageRectangle = new Rectangle(0, 0, 0, 0);
            this.btnCancel.ButtonText = "取消";
            this.btnCancel.ButtonTextColor = Color.FromArgb(0, 0x71, 0xd4);
            this.btnCancel.ButtonTextFont = new Font("微软雅黑", 12f);
            this.btnCancel.ButtonTextLocation = new Point(0x1a, 3);
            this.btnCancel.Enable = true;
            this.btnCancel.FillDisableColor = Color.FromArgb(0x5b, 0x5f, 0x66);
            this.btnCancel.FrameColor = Color.FromArgb(0x9f, 0xd3, 0xff);
            this.btnCancel.Location = new Point(0x57, 0xdf);
            this.btnCancel.Margin = new Padding(4);
            this.btnCancel.MouseClickColor = Color.Transparent;
            this.btnCancel.MouseEnterColor = Color.Transparent;
            this.btnCancel.MouseLeaveColor = Color.White;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Radius = 0x1b;
            this.btnCancel.Select = false;
            this.btnCancel.Size = new Size(90, 30);
            this.btnCancel.Solid = false;
            this.btnCancel.TabIndex = 0;
            this.btnCancel.TextAlignMiddleCenter = true;
            this.btnCancel.TooTtipString = "";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.picTitle.BackgroundImageLayout = ImageLayout.Stretch;
            this.picTitle.Location = new Point(20, 20);
            this.picTitle.Name = "picTitle";
            this.picTitle.Size = new Size(20, 0x14);
            this.picTitle.TabIndex = 6;
            this.picTitle.TabStop = false;
            this.picTitle.Visible = false;
            this.lbl_DeputyMessage.AutoSize = true;
            this.lbl_DeputyMessage.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lbl_DeputyMessage.ForeColor = Color.FromArgb(0x66, 0x66, 0x66);
            this.lbl_DeputyMessage.Location = new Point(0x9e, 0x73);
            this.lbl_DeputyMessage.MaximumSize = new Size(0x120, 0);
            this.lbl_DeputyMessage.Name = "lbl_DeputyMessage";
            this.lbl_DeputyMessage.Size = new Size(0x33, 0x14);
            this.lbl_DeputyMessage.TabIndex = 7;
            this.lbl_DeputyMessage.Text = "副消息";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x166, 0x111);
            base.Controls.Add(this.pnlTop);
            base.Controls.Add(this.lbl_MainMessage);
            base.Controls.Add(this.lbl_DeputyMessage);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOk);
            this.EnabledShadow = true;
            this.MaximumSize = new Size(0x166, 0x111);
            this.MinimumSize = new Size(0x166, 0x111);
            base.Name = "FrmNoCloseAlert";
            this.Text = "FrmNoCloseAlert";
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((ISupportInitialize)this.picTitle).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Closing is cancelled until CanClose is true. Only the OK button sets it, so Cancel, the
        /// title-bar close button and any other close request leave the dialog open until OK is
        /// pressed.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (CanClose)
            {
                base.OnClosing(e);
            }
            else
            {
                e.Cancel = true;
            }
        }

        public static void SetParentForm(Form form)
        {
            // The field is static, so the last form set here applies to every later ShowDialogForm
            // call that passes no parent.
            mainForm = form;
        }

        /// <summary>
        /// true selects the same palette as SetButton(UserType.Teacher), and false selects the
        /// other one.
        /// </summary>
        public void SetBaseButtonColor(bool role)
        {
            // Only the Cancel text and frame colours and the OK hover colours change, and all
            // other button colours keep their designer values.
            if (role)
                btnCancel.ButtonTextColor = Color.FromArgb(0, 113, 212);
            else
                btnCancel.ButtonTextColor = Color.FromArgb(0xff, 0x45, 0x23);
            if (role)
                btnCancel.FrameColor = Color.FromArgb(0x9f, 0xd3, 0xff);
            else
                btnCancel.FrameColor = Color.FromArgb(0xff, 0x99, 0x85);
            if (role)
                btnOk.MouseEnterColor = Color.FromArgb(0x69, 0xb9, 0xff);
            else
                btnOk.MouseEnterColor = Color.FromArgb(0xff, 0x93, 0x7e);
            if (role)
                btnOk.MouseLeaveColor = Color.FromArgb(0x20, 0x97, 0xff);
            else
                btnOk.MouseLeaveColor = Color.FromArgb(0xff, 0x4d, 0x2c);
        }

        /// <summary>
        /// When false, the title-bar button sets Cancel instead of calling Close.
        /// </summary>
        public void SetBtnCloseIsClose(bool flag)
        {
            btnCloseIsclose = flag;
        }

        public void SetButton(UserType type)
        {
            // Every UserType other than Teacher gets the second palette. The Teacher palette
            // equals the colours already set in InitializeComponent, so choosing it restores the
            // defaults.
            if (type == UserType.Teacher)
                btnCancel.ButtonTextColor = Color.FromArgb(0, 113, 212);
            else
                btnCancel.ButtonTextColor = Color.FromArgb(0xff, 0x45, 0x23);
            if (type == UserType.Teacher)
                btnCancel.FrameColor = Color.FromArgb(0x9f, 0xd3, 0xff);
            else
                btnCancel.FrameColor = Color.FromArgb(0xff, 0x99, 0x85);
            if (type == UserType.Teacher)
                btnOk.MouseEnterColor = Color.FromArgb(0x69, 0xb9, 0xff);
            else
                btnOk.MouseEnterColor = Color.FromArgb(0xff, 0x93, 0x7e);
            if (type == UserType.Teacher)
                btnOk.MouseLeaveColor = Color.FromArgb(0x20, 0x97, 0xff);
            else
                btnOk.MouseLeaveColor = Color.FromArgb(0xff, 0x4d, 0x2c);
        }

        public DialogResult ShowDialog(string title, string mainmessage, string deputymessage = null, MessageBoxButtons button = MessageBoxButtons.OKCancel, MessageBoxIcon icon = MessageBoxIcon.None)
        {
            this.lbl_Top_Title.Text = title;
            this.lbl_MainMessage.Text = mainmessage;
            // With no secondary message, the main message is moved lower to fill the gap. The Y
            // positions are 110 alone and 0x55 (85) with a secondary line.
            if (string.IsNullOrEmpty(deputymessage))
            {
                lbl_MainMessage.Location = new Point(lbl_MainMessage.Location.X, 110);
            }
            else
            {
                lbl_MainMessage.Location = new Point(lbl_MainMessage.Location.X, 0x55);
            }
            // This centres the label horizontally. For example, a form width of 0x166 (358) and a
            // label width of 51 give X = (358 - 51) / 2 = 153.
            lbl_MainMessage.Location = new Point((base.Width - lbl_MainMessage.Width) / 2, lbl_MainMessage.Location.Y);
            // A null deputymessage leaves the label showing no text. The label stays visible
            // either way.
            lbl_DeputyMessage.Text = deputymessage;
            // Centring comes after setting Text because AutoSize resizes the label to the new
            // text, and the width read here must be the resized one.
            lbl_DeputyMessage.Location = new Point((base.Width - lbl_DeputyMessage.Width) / 2, lbl_DeputyMessage.Location.Y);
            // Values other than OK and OKCancel, such as YesNo, match no case and leave both
            // buttons as the previous show left them.
            switch (button)
            {
                case MessageBoxButtons.OK:
                    btnCancel.Visible = false;
                    // With OK only, the button is centred. For example, (358 - 100) / 2 = 129.
                    btnOk.Location = new Point((base.Width - btnOk.Width) / 2, btnOk.Location.Y);
                    btnOk.Visible = true;
                    break;

                case MessageBoxButtons.OKCancel:
                    btnCancel.Visible = true;
                    btnOk.Visible = true;
                    break;
            }
            // Only these three icons reveal picTitle. Other values leave its visibility unchanged
            // from earlier calls.
            switch (icon)
            {
                case MessageBoxIcon.Hand:
                case MessageBoxIcon.Exclamation:
                case MessageBoxIcon.Asterisk:
                    picTitle.Visible = true;
                    break;
            }
            // This overrides any StartPosition the caller set beforehand, including CenterParent.
            StartPosition = FormStartPosition.CenterScreen;
            // No owner is passed to the base ShowDialog. The modal loop ends only when a close
            // gets past OnClosing.
            return base.ShowDialog();
        }

        /// <summary>
        /// The button captions are written to this instance and stay in place for later ShowDialog
        /// calls on it.
        /// </summary>
        public DialogResult ShowDialog(string title, string mainmessage, string okButtonText, string cancelButtonText, string deputymessage = null, MessageBoxButtons button = MessageBoxButtons.OKCancel, MessageBoxIcon icon = MessageBoxIcon.None)
        {
            btnOk.ButtonText = okButtonText;
            btnCancel.ButtonText = cancelButtonText;
            // This delegates to the five-argument overload, so layout and display are identical
            // apart from the captions.
            return ShowDialog(title, mainmessage, deputymessage, button, icon);
        }

        /// <summary>
        /// If parentform is null, mainForm is used instead. With neither set, a plain MessageBox is
        /// shown and that result is returned.
        /// </summary>
        public static DialogResult ShowDialogForm(string title, string mainmessage, string deputymessage = null, MessageBoxButtons button = MessageBoxButtons.OKCancel, MessageBoxIcon icon = MessageBoxIcon.None, Form parentform = null)
        {
            Form frmParent = null;
            // A parent given by the caller takes priority over the static mainForm.
            if (parentform != null)
            {
                frmParent = parentform;
            }
            else
            {
                frmParent = mainForm;
            }
            if (frmParent != null)
            {
                // Called from a worker thread, this re-enters itself on the parent's UI thread and
                // blocks until the dialog returns. The original parentform, possibly null, is
                // passed on, so the parent is resolved again on that thread.
                if (frmParent.InvokeRequired)
                {
                    DialogResult result;
                    // The delegate matches ShowDialogForm's parameters so Invoke can pass all six
                    // arguments in order.
                    ShowDialogFormDlg method = new ShowDialogFormDlg(FrmNoCloseAlert.ShowDialogForm);
                    try
                    {
                        // Invoke blocks this worker thread until the UI thread returns, and the
                        // cast unboxes the DialogResult it returns.
                        result = (DialogResult) frmParent.Invoke(method, new object[] { title, mainmessage, deputymessage, button, icon, parentform });
                    }
                    catch (Exception)
                    {
                        // Any failure while marshalling, such as a disposed parent, is reported to
                        // the caller as Cancel.
                        result = DialogResult.Cancel;
                    }
                    return result;
                }
                // A fresh instance is created for each call here, so no state carries over from
                // the shared GetSingleMode instance.
                FrmNoCloseAlert alert2 = new FrmNoCloseAlert { StartPosition = FormStartPosition.CenterParent };
                // The parent decides only which thread shows the dialog. It is not passed on as
                // the dialog's owner.
                return alert2.ShowDialog(title, mainmessage, deputymessage, button, icon);
            }
            // This path shows only mainmessage and title, and deputymessage is dropped.
            return MessageBox.Show(mainmessage, title, button, icon);
        }

        public void UpdateDeputyMessage(string message)
        {
            // BeginInvoke posts the update to the UI thread and returns without waiting. The
            // re-entered call then takes the else branch.
            if (InvokeRequired)
            {
                MethodInvoker d = null;
                if (d == null)
                {
                    // The lambda captures message, so the posted call carries the same text to the
                    // UI thread.
                    d = () => this.UpdateDeputyMessage(message);
                }
                BeginInvoke(d);
            }
            else
            {
                // On the UI thread the text changes at once. AutoSize resizes the label, but its X
                // is not re-centred the way ShowDialog does it.
                lbl_DeputyMessage.Text = message;
            }
        }

        public void UpdateMainMessage(string message)
        {
            // Same marshalling as UpdateDeputyMessage. The label changes asynchronously when
            // called off the UI thread.
            if (InvokeRequired)
            {
                MethodInvoker d = null;
                if (d == null)
                {
                    d = () => this.UpdateMainMessage(message);
                }
                BeginInvoke(d);
            }
            else
            {
                // As with the secondary label, the new width is not re-centred here, so longer
                // text extends to the right from the current X.
                lbl_MainMessage.Text = message;
            }
        }

        /// <summary>
        /// This private delegate type is used only to marshal ShowDialogForm through
        /// Control.Invoke. Its default values play no part there, because Invoke always supplies
        /// all six arguments.
        /// </summary>
        private delegate DialogResult ShowDialogFormDlg(string title, string mainmessage, string deputymessage = null, MessageBoxButtons button = MessageBoxButtons.OKCancel, MessageBoxIcon icon = MessageBoxIcon.None, Form parentform = null);
    }
}
