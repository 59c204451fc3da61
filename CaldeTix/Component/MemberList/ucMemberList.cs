/*
 * Rows are kept twice, keyed by user name in a dictionary and as children of the flow panel, and
 * every change touches both together. Dispatcher messages may arrive on any thread, so
 * HandleMessage moves each one to the UI thread with BeginInvoke before touching either. Adding
 * and updating share one path: any row with that name is removed, then a new row is built and
 * appended, so an updated member moves to the end of the list. The handler is registered in the
 * constructor and unregistered in Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Component;
using FenvaTix.Core.CoreApi;

namespace CaldeTix.Component.MemberList
{
    /// <summary>
    /// Stand-in for the kit's online member page of the classroom side panel (FrmImDocker tab "在线",
    /// teachers only). It keeps one row per member (device icon and user name) from the list
    /// messages of Constants (LIST_ADD_USER / LIST_UPDATE_USER with a ClientInfo of the room state,
    /// LIST_REMOVE_USER with a ClientInfo or a user name), and after each change pushes
    /// LIST_UPDATE_MEMBER_COUNT with the number of rows, which FrmImDocker shows in the tab title.
    /// </summary>
    public class ucMemberList : UserControl, IUIMessageHandler
    {
        /// <summary>
        /// Key is the user name; each value is also a child of pnlList, and removeRow takes it out
        /// of both.
        /// </summary>
        private Dictionary<string, Control> rows = new Dictionary<string, Control>();
        private FlowLayoutPanel pnlList;
        private IContainer components = null;

        public ucMemberList()
        {
            InitializeComponent();
            UIMessageDisptcher.Instance.RegisterMessageHandler(this);
        }

        public bool IsInterestEvent(string eventname)
        {
            return eventname == Constants.LIST_ADD_USER
                || eventname == Constants.LIST_UPDATE_USER
                || eventname == Constants.LIST_REMOVE_USER;
        }

        public void HandleMessage(string eventname, object data = null, CallBackDlg callback = null)
        {
            // BeginInvoke needs a window handle, so messages that come before the control is shown
            // or after it is disposed are dropped, not queued.
            if (this.IsDisposed || !this.IsHandleCreated) return;
            this.BeginInvoke(new MethodInvoker(() =>
            {
                if (eventname == Constants.LIST_REMOVE_USER)
                {
                    ClientInfo removed = data as ClientInfo;
                    // A ClientInfo gives its username; otherwise data is used as a plain name, and
                    // any other type gives null, which removeRow ignores while the count is still
                    // pushed.
                    removeRow(removed != null ? removed.username : data as string);
                }
                else
                {
                    ClientInfo info = data as ClientInfo;
                    // This early return also skips the count push, so an add without a name
                    // changes nothing.
                    if (info == null || string.IsNullOrEmpty(info.username)) return;
                    // Removing first makes a repeated add or an update replace the row, so the
                    // count grows only for new names: adding "a" twice leaves one row and a count
                    // of 1.
                    removeRow(info.username);
                    Control row = createRow(info);
                    rows[info.username] = row;
                    pnlList.Controls.Add(row);
                }
                // The count is read from the dictionary, not from the panel.
                UIMessageDisptcher.Instance.PushMessage(Constants.LIST_UPDATE_MEMBER_COUNT, rows.Count);
            }));
        }

        public string GetHandlerName()
        {
            return "CaldeTix_" + this.GetHashCode().ToString();
        }

        private void removeRow(string username)
        {
            Control row;
            if (!string.IsNullOrEmpty(username) && rows.TryGetValue(username, out row))
            {
                rows.Remove(username);
                pnlList.Controls.Remove(row);
                // Taking a control out of its parent does not dispose it, so the row is disposed
                // here.
                row.Dispose();
            }
        }

        private Control createRow(ClientInfo info)
        {
            Panel row = new Panel();
            // Row width follows the control's width at creation time, at least 100: at 314 wide
            // the row is 289 and the name label 241; rows that already exist are not resized
            // later.
            row.Size = new Size(Math.Max(100, this.Width - 25), 40);
            row.Margin = new Padding(0);
            PictureBox picDevice = new PictureBox();
            picDevice.Location = new Point(12, 10);
            picDevice.Size = new Size(20, 20);
            picDevice.SizeMode = PictureBoxSizeMode.Zoom;
            picDevice.Image = UI.getMemberListDeviceIcon((Device)info.device);
            Label lblName = new Label();
            lblName.AutoEllipsis = true;
            lblName.Location = new Point(40, 10);
            lblName.Size = new Size(row.Width - 48, 20);
            lblName.Font = new Font("微软雅黑", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
            lblName.ForeColor = Color.FromArgb(51, 51, 51);
            lblName.Text = info.username;
            row.Controls.Add(picDevice);
            row.Controls.Add(lblName);
            return row;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unregistering stops the dispatcher from calling into a disposed control.
                UIMessageDisptcher.Instance.UnRegisterMessageHandler(this);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlList = new FlowLayoutPanel();
            this.SuspendLayout();
            this.pnlList.AutoScroll = true;
            this.pnlList.Dock = DockStyle.Fill;
            this.pnlList.FlowDirection = FlowDirection.TopDown;
            this.pnlList.WrapContents = false;
            this.pnlList.Name = "pnlList";
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnlList);
            this.Name = "ucMemberList";
            this.Size = new Size(314, 560);
            this.ResumeLayout(false);
        }
    }
}
