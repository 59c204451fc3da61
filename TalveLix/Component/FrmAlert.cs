/*
 * A modal alert form: a title bar with a close button, a main and a secondary message, and
 * OK/Cancel buttons. The instance ShowDialog fills the labels, places and centers them, sets which
 * buttons show, then blocks until a button sets DialogResult or the form closes. The static
 * ShowDialogForm picks an owner form, either the passed parent or the shared form stored by
 * SetParentForm. If called off that form's thread, it re-runs itself through Invoke, and with no
 * owner at all it falls back to MessageBox. The color, close-button and message-update methods
 * change an instance before or while it is shown.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Models;
using UserType = FenvaTix.Core.CoreApi.AppUserType;
using YxFudao_PC.Properties;
using YxFudao_PC.ComponentV2.Common;

#endregion

namespace TalveLix.Component
{
    public partial class FrmAlert : BaseForm
    {
        /// <summary>
        /// Same signature as ShowDialogForm, so that method can be handed to Control.Invoke with
        /// its six arguments boxed in an object array.
        /// </summary>
        private delegate DialogResult ShowDialogFormDlg(string title, string mainmessage, string deputymessage = null,
                                          MessageBoxButtons button = MessageBoxButtons.OKCancel,
                                          MessageBoxIcon icon = MessageBoxIcon.None, Form parentform = null);

        /// <summary>
        /// Static, so one value is shared by every caller; ShowDialogForm uses it as the owner when
        /// no parent form is passed.
        /// </summary>
        private static Form mainForm;
        /// <summary>
        /// Read by btnClose_MouseClick: true closes the form, false only sets DialogResult to
        /// Cancel.
        /// </summary>
        private bool btnCloseIsclose = true;

        public FrmAlert()
        {
            InitializeComponent();
        }

        public static void SetParentForm(Form form)
        {
            mainForm = form;
        }

        /// <summary>
        /// true keeps the blue palette the designer already sets; false switches both buttons to
        /// the orange-red palette.
        /// </summary>
        public void SetBaseButtonColor(bool role)
        {
            btnCancel.ButtonTextColor = role ? Color.FromArgb(0, 113, 212) : Color.FromArgb(255, 69, 35);
            btnCancel.FrameColor = role ? Color.FromArgb(159, 211, 255) : Color.FromArgb(255, 153, 133);
            btnOk.MouseEnterColor = role ? Color.FromArgb(105, 185, 255) : Color.FromArgb(255, 147, 126);
            btnOk.MouseLeaveColor = role ? Color.FromArgb(32, 151, 255) : Color.FromArgb(255, 77, 44);
        }

        public void HideBtnClose()
        {
            btnClose.Visible = false;
        }

        public void SetBtnCloseIsClose(bool flag)
        {
            btnCloseIsclose = flag;
        }

        public DialogResult ShowDialog(string title, string mainmessage, string deputymessage = null,
                                       MessageBoxButtons button = MessageBoxButtons.OKCancel,
                                       MessageBoxIcon icon = MessageBoxIcon.None)
        {
            lbl_Top_Title.Text = title;
            lbl_MainMessage.Text = mainmessage;
            // With no secondary message the main line moves down to Y 110 to fill the gap;
            // otherwise it sits at 85, above the secondary label at 115.
            if (string.IsNullOrEmpty(deputymessage) == true)
            {
                lbl_MainMessage.Location = new Point(lbl_MainMessage.Location.X, 110);
            }
            else
            {
                lbl_MainMessage.Location = new Point(lbl_MainMessage.Location.X, 85);
            }
            // The X is set after the text, from the label's current Width. For example, a form
            // width of 358 and a label width of 51 give X = (358 - 51) / 2 = 153.
            lbl_MainMessage.Location = new Point((this.Width - lbl_MainMessage.Width) / 2, lbl_MainMessage.Location.Y);
            lbl_DeputyMessage.Text = deputymessage;
            lbl_DeputyMessage.Location = new Point((this.Width - lbl_DeputyMessage.Width) / 2,
                                                   lbl_DeputyMessage.Location.Y);
            // Only OK and OKCancel are handled; any other value leaves the buttons as they were.
            // In OK mode the OK button is centered: (358 - 100) / 2 = 129.
            switch (button)
            {
                case MessageBoxButtons.OK:
                    btnCancel.Visible = false;
                    btnOk.Location = new Point((this.Width - btnOk.Width) / 2, btnOk.Location.Y);
                    btnOk.Visible = true;
                    break;
                case MessageBoxButtons.OKCancel:
                    btnCancel.Visible = true;
                    btnOk.Visible = true;
                    break;
            }
            // These three icons only make picTitle visible and assign no image; any other icon
            // leaves it hidden.
            switch (icon)
            {
                case MessageBoxIcon.Exclamation:
                    picTitle.Visible = true;
                    break;
                case MessageBoxIcon.Information:
                    picTitle.Visible = true;
                    break;
                case MessageBoxIcon.Stop:
                    picTitle.Visible = true;
                    break;
            }
            // Replaces any StartPosition set before this call, including the CenterParent set in
            // ShowDialogForm.
            StartPosition = FormStartPosition.CenterScreen;
            return base.ShowDialog();
        }

        public DialogResult ShowDialog(string title, string mainmessage, string okButtonText, string cancelButtonText,
                                       string deputymessage = null,
                                       MessageBoxButtons button = MessageBoxButtons.OKCancel,
                                       MessageBoxIcon icon = MessageBoxIcon.None)
        {
            // The texts stay on this instance after the call, then the other overload does the
            // layout and shows the form.
            btnOk.ButtonText = okButtonText;
            btnCancel.ButtonText = cancelButtonText;
            return ShowDialog(title,mainmessage,deputymessage,button,icon);
        }

        public static DialogResult ShowDialogForm(string title, string mainmessage, string deputymessage = null,
                                                  MessageBoxButtons button = MessageBoxButtons.OKCancel,
                                                  MessageBoxIcon icon = MessageBoxIcon.None, Form parentform = null)
        {
            //如果没有传自定义对象parentform时，主线程为主Form
            Form tempform = null;
            if (parentform != null)
            {
                tempform = parentform;
            }
            else if (mainForm != null)
            {
                tempform = mainForm;
            }

            if (tempform != null)
            {
                // From a worker thread, Invoke runs this same method on the owner's UI thread and
                // waits for the answer. The original parentform, possibly null, is passed again,
                // so the re-entry picks the same owner.
                if (tempform.InvokeRequired)
                {
                    var qw = new ShowDialogFormDlg(ShowDialogForm);
                    try
                    {
                        var obj =
                            (DialogResult)
                            tempform.Invoke(qw,
                                            new object[]
                                                {title, mainmessage, deputymessage, button, icon, parentform});
                        return obj;
                    }
                    catch (Exception)
                    {
                        // Any exception raised during the invoke is reported to the caller as
                        // Cancel.
                        return DialogResult.Cancel;
                    }
                }
                return new FrmAlert { StartPosition = FormStartPosition.CenterParent }.ShowDialog(title, mainmessage, deputymessage, button, icon);
            }
            // With no owner form known, the system message box is shown instead, and the secondary
            // message is dropped.
            return MessageBox.Show(mainmessage, title, button, icon); 
        }


        /// <summary>
        /// 设置按按钮色
        /// </summary>
        /// <param name="type"></param>
        public void SetButton(UserType type)
        {
            // Teacher gets the blue palette; every other user type gets the orange-red one, the
            // same colors as SetBaseButtonColor.
            btnCancel.ButtonTextColor = type == UserType.Teacher ? Color.FromArgb(0, 113, 212) : Color.FromArgb(255, 69, 35);
            btnCancel.FrameColor = type == UserType.Teacher ? Color.FromArgb(159, 211, 255) : Color.FromArgb(255, 153, 133);
            btnOk.MouseEnterColor = type == UserType.Teacher ? Color.FromArgb(105, 185, 255) : Color.FromArgb(255, 147, 126);
            btnOk.MouseLeaveColor = type == UserType.Teacher ? Color.FromArgb(32, 151, 255) : Color.FromArgb(255, 77, 44);
        }

        public void UpdateMainMessage(string message)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the update and returns at once. The queued call runs on the
                // UI thread, where InvokeRequired is false, so it sets the text.
                this.BeginInvoke(new MethodInvoker(() =>
                                                       {
                                                           UpdateMainMessage(message);
                                                       }));
                return;
            }
            lbl_MainMessage.Text = message;
        }

        public void UpdateDeputyMessage(string message)
        {
            if (this.InvokeRequired)
            {
                // Same thread handoff as UpdateMainMessage, applied to the secondary label.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    UpdateDeputyMessage(message);
                }));
                return;
            }
            lbl_DeputyMessage.Text = message;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form ends ShowDialog and returns this value.
            DialogResult = DialogResult.Cancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnClose_MouseClick(object sender, MouseEventArgs e)
        {
            // When the flag is false, the dialog still ends, because it sets DialogResult to
            // Cancel.
            if (btnCloseIsclose == true)
            {
                Close();
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }
    }
}
