// Stands in for the missing ContactList of the IM page IMForm (written from IMForm and the
// ContactListView interface it serves): the contact list as a ChatListBox. Each contact is a sub
// item of the first group, keyed by its account (NicName); a click on one hands its account and
// display name to the click callback.
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using CCWin.SkinControl;
using YxFudao_PC.Properties;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.View.ChatRefactor
{
    /// <summary>
    /// 联系人列表
    /// </summary>
    public class ContactList : ChatListBox, ContactListView
    {
        private ContectClickHandler clickCallback;

        public ContactList()
        {
            this.ClickSubItem += ContactList_ClickSubItem;
        }

        public void SetClickCallBack(ContectClickHandler callback)
        {
            clickCallback = callback;
        }

        /// <summary>
        /// Adds the contact at the end of the list, or updates it when the account is already
        /// there. The avatar loads in the background; the default head shows until then.
        /// </summary>
        public void AddContact(string displayname, string nickname, string lastMsg, string avatarUrl, bool isTwinkle, bool isNeedSelect)
        {
            if (Items.Count == 0) return;
            ChatListSubItem subitem = FindContact(nickname);
            if (subitem == null)
            {
                subitem = new ChatListSubItem(nickname, displayname, lastMsg);
                subitem.HeadImage = Resources.headdefault;
                Items[0].SubItems.Add(subitem);
                LoadAvatar(subitem, avatarUrl);
            }
            else
            {
                subitem.DisplayName = displayname;
                subitem.PersonalMsg = lastMsg;
            }
            subitem.IsTwinkle = isTwinkle;
            if (isNeedSelect) SelectSubItem = subitem;
            Invalidate();
        }

        /// <summary>
        /// Updates the contact's last message (an empty one keeps the shown text) and blinking; moves
        /// it to the top and selects it when asked. An unknown account is ignored.
        /// </summary>
        public void RefreshContact(string peerUsername, string lastMsg, bool isTwinkle, bool isNeedTop, bool isNeedSelect)
        {
            ChatListSubItem subitem = FindContact(peerUsername);
            if (subitem == null) return;
            if (!string.IsNullOrEmpty(lastMsg)) subitem.PersonalMsg = lastMsg;
            subitem.IsTwinkle = isTwinkle;
            if (isNeedTop && Items[0].SubItems.IndexOf(subitem) > 0)
            {
                Items[0].SubItems.Remove(subitem);
                Items[0].SubItems.Insert(0, subitem);
            }
            if (isNeedSelect) SelectSubItem = subitem;
            Invalidate();
        }

        private ChatListSubItem FindContact(string account)
        {
            if (Items.Count == 0) return null;
            foreach (ChatListSubItem subitem in Items[0].SubItems)
            {
                if (subitem.NicName == account) return subitem;
            }
            return null;
        }

        private void LoadAvatar(ChatListSubItem subitem, string avatarUrl)
        {
            if (string.IsNullOrEmpty(avatarUrl)) return;
            Task.Run(() =>
            {
                Image head = Utility.HeadUrlToImage(avatarUrl);
                if (head == null || IsDisposed || !IsHandleCreated) return;
                BeginInvoke((MethodInvoker)delegate
                {
                    subitem.HeadImage = head;
                    Invalidate();
                });
            });
        }

        private void ContactList_ClickSubItem(object sender, ChatListClickEventArgs e, MouseEventArgs es)
        {
            ChatListSubItem subitem = e.SelectSubItem;
            if (subitem == null) return;
            subitem.IsTwinkle = false;
            if (clickCallback != null) clickCallback(subitem.NicName, subitem.DisplayName);
        }
    }
}
