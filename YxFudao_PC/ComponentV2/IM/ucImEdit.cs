/*
 * Provides the chat input area: a text box, a send button, and buttons for sending an image file
 * or a teacher resource. Nothing is sent from here directly; each action calls one of the public
 * delegates with the current contact's account, so the owner must assign the delegates and call
 * SelectUser before the user sends. SelectUser also keeps an unsent draft per account, so text
 * typed for one contact comes back when that contact is selected again. A bare Enter goes through
 * the same path as the send button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Log;
using TalveLix.Models;
using YxFudao_PC.ComponentV2.Resource;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.Model;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using ResourceType = YxFudao_PC.SynerelApi.ResourceType;

namespace YxFudao_PC.ComponentV2.IM
{
    public partial class ucImEdit : UserControl
    {
        /// <summary>
        /// Unsent drafts keyed by account; only non-empty drafts are stored.
        /// </summary>
        private Dictionary<string, string> userUnSends = new Dictionary<string, string>();
        /// <summary>
        /// Invoked with (account, text), (account, file path) and (account, title, url, isPicture)
        /// respectively; a null delegate makes the matching action do nothing, but the statistic is
        /// still recorded.
        /// </summary>
        public SendTextDlg SendTextEvent;
        public SendImageDlg SendImageEvent;
        public SendResDlg SendResEvent;
        private ChatUserData currentuser = null;
        public string EditText
        {
            get
            {
                return txtEdit.Text;
            }

            set
            {
                this.txtEdit.Text = value;
            }
        }

        public ucImEdit()
        {
            InitializeComponent();
            // Teachers get a blue send button and other user types an orange-red one.
            btnSend.FillBackColor = Global.utype == SynerelApi.UserType.teacher ? Color.FromArgb(32, 151, 255) : Color.FromArgb(255, 77, 43);
            btnSend.FillFocusColor = Global.utype == SynerelApi.UserType.teacher ? Color.FromArgb(166, 207, 255) : Color.FromArgb(255, 162, 144);
            // With the resource button hidden, the image button moves into its slot so the toolbar
            // has no gap.
            if(Global.utype != SynerelApi.UserType.teacher)
            {
                btnSendImage.Location = btnSendResource.Location;
                btnSendResource.Visible = false;
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Whitespace-only text counts as content and is sent; the statistic below is recorded
            // on every call, even when nothing is sent.
            if (SendTextEvent != null && txtEdit.Text != string.Empty)
            {
                Console.WriteLine("btsend {0}", this.txtEdit.Text);
                // currentuser comes from SelectUser; before the first SelectUser call it is null.
                SendTextEvent(currentuser.account, this.txtEdit.Text);
                txtEdit.Clear();
            }
            //埋点统计
            TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.eTongjiTypeClike, StaticsEvent.eS_IM_SEND_TEXT.ToString());
        }

        public void SelectUser(ChatUserData user)
        {
            // This is a reference comparison, so selecting the same object again leaves the box
            // untouched.
            if (currentuser != user)
            {
                // Example: with "hi" typed for A, switching to B stores A → "hi" and clears the
                // box; switching back restores "hi". Leaving A with an empty box drops any stored
                // draft.
                if (currentuser != null && txtEdit.Text != string.Empty)
                {
                    userUnSends[currentuser.account] = txtEdit.Text;
                }
                else if (currentuser != null)
                {
                    userUnSends.Remove(currentuser.account);
                }
                currentuser = user;
                // Drafts stay in the dictionary after being restored; the next switch away
                // overwrites or removes them.
                if (userUnSends.ContainsKey(user.account))
                {
                    if (userUnSends[user.account] != string.Empty)
                    {
                        txtEdit.Text = userUnSends[user.account];
                    }
                }
                else
                {
                    txtEdit.Clear();
                }
            }
        }

        private void btnSendResource_Click(object sender, EventArgs e)
        {
            FrmResourceSender resourceForm = new FrmResourceSender();
            resourceForm.StartPosition = FormStartPosition.CenterScreen;
            if (resourceForm.ShowDialog() == DialogResult.OK && SendResEvent != null)
            {
                ResItemData selectInfo = resourceForm.selectInfo;
                TeacherResource resInfo = selectInfo.realResObj as TeacherResource;
                // Documents are flagged false and pictures true in the last argument; other
                // resource types send nothing.
                if (resInfo.ResType == ResourceType.DOCUMENT)
                {
                    //Pdf
                    if (SendResEvent != null)
                    {
                        SendResEvent(currentuser.account, resInfo.title, resInfo.url, false);
                    }
                }
                else if (resInfo.ResType == ResourceType.PICTURE)
                {
                    if (SendResEvent != null)
                    {
                        SendResEvent(currentuser.account, resInfo.title, resInfo.url, true);
                    }
                }
            }
            //埋点统计
            TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.eTongjiTypeClike, StaticsEvent.eS_IM_SEND_PDF.ToString());
        }

        private void btnSendImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            // Only a single file can be picked, limited to jpg, bmp and png, and its full path is
            // handed to the delegate.
            open.Filter = "JPG|*.jpg|Bmp|*.bmp|PNG|*.png";
            open.Multiselect = false;
            if (open.ShowDialog() == DialogResult.OK)
            {
                if (SendImageEvent != null)
                {
                    SendImageEvent(currentuser.account, open.FileName);
                }
            }
            //埋点统计
            TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.eTongjiTypeClike, StaticsEvent.eS_IM_SEND_IMG.ToString());
        }

        private void txtEdit_TextChanged(object sender, EventArgs e)
        {
            // When Enter sends and clears the box in KeyDown, the newline is inserted afterwards
            // and leaves only a newline ("\r\n" on Windows, "\n" under Mono). Resetting it raises
            // this event again, and that pass disables Send.
            if (this.txtEdit.Text == Environment.NewLine)
            {
                this.txtEdit.Text = string.Empty;

            }
            else if (this.txtEdit.Text == string.Empty)
            {
                btnSend.Enable = false;
            }
            else
            {
                btnSend.Enable = true;
            }
        }

        private void pnlTools_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 2-pixel line along the panel's top edge as a separator, in a color chosen by
            // user type.
            var linecolor = Global.utype == SynerelApi.UserType.teacher ? Color.FromArgb(213, 224, 241) : Color.FromArgb(235, 235, 235);
            using (Graphics paper = this.pnlTools.CreateGraphics())
            using (Pen pen = new Pen(linecolor, 2))
            {
                paper.DrawLine(pen, new Point(0, 0), new Point(this.pnlTools.Width, 0));
            }
        }

        private void btnSend_MouseClick(object sender, MouseEventArgs e)
        {
            
        }

        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }

        private void txtEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Only a bare Enter sends; with Shift or another modifier held, nothing is sent here.
            if (e.Modifiers == Keys.None && e.KeyCode == Keys.Enter)
            {
                btnSend_Click(null, null);
            }
        }
    }
}
