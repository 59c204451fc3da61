/*
 * Shows chat users as clickable ucImUserListItem rows and keeps them ordered while the program
 * runs. Init rebuilds the rows from a list and starts a background thread that re-sorts them every
 * two seconds until Global.Allisend is true. The order is the "消息通知" row first, then rows with a
 * last message (newest first), then the rest. The sort reads controlCollect under dataLocker on
 * the worker thread, then posts the row moves to the UI thread, which takes the same lock and
 * checks the collection again. The control registers with the UI message dispatcher and accepts
 * "ImMessage" and "ImState" events.
 */
using TalveLix.Component;
using TalveLix.Models;
using TalveLix.Process.IM;
using YxFudao_PC.SynerelApi;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using YxFudao_PC.Model;

namespace YxFudao_PC.ComponentV2.IM
{
    public class ucImUserList : Common.BaseViewList, IUIMessageHandler
    {
        public ucImUserList()
        {
            InitializeComponent();
            // Registration happens once per instance, and the dispatcher knows this handler by the
            // name from GetHandlerName.
            TalveLix.Component.UIMessageDisptcher.Instance.RegisterMessageHandler(this);
        }

        /// <summary>
        /// Receives the clicked row's UserInfo; while it is null, clicks are ignored.
        /// </summary>
        public UserItemClickDlg UserItemClickEvent;

        public void Init(List<ChatUserData> userlist)
        {
            try
            {
                Console.WriteLine("intit user list,time:{0}", DateTime.Now.ToString());
                // Clearing first means a second Init replaces the rows rather than adding to them,
                // though each call still starts another sorting thread.
                ControlRemoveAll();
                for (int i = 0; i < userlist.Count; i++)
                {
                    this.Append(userlist[i]);
                    Console.WriteLine("append userid:{0} name:{1}", userlist[i].id, userlist[i].showName);
                }

                // The first sort runs two seconds after Init, and the loop ends only once
                // Global.Allisend becomes true.
                Thread thread = new Thread(() =>
                {
                    while (!Global.Allisend)
                    {
                        Thread.Sleep(2000);
                        reSortUserList();
                    }
                });

                thread.Start();
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public void Append(ChatUserData user)
        {
            ucImUserListItem item = new ucImUserListItem(user);
            item.Click += item_Click;
            ControlAdd(item);
        }

        void item_Click(object sender, EventArgs e)
        {
            if (UserItemClickEvent != null)
            {
                // The handler is attached only in Append, so the sender is always a row built
                // there.
                ucImUserListItem item = sender as ucImUserListItem;
                UserItemClickEvent(item.UserInfo);
            }
        }

        public override void ControlAdd(Control crt)
        {
             base.ControlAdd(crt);
        }

        public void SelectUser(string account)
        {
            // Messages for the account are marked read before highlighting. Only rows whose Id
            // equals account end up selected; if none match, every row is deselected.
            ImProcessManager.Instance.MarkMessageRead(account);
            for (int i = 0; i < controlCollect.Count; i++)
            {
                ucImUserListItem item = controlCollect[i] as ucImUserListItem;
                if (item.Id == account)
                {
                    item.Selected = true;
                }
                else
                {
                    item.Selected = false;
                }
            }
        }
        public void ChangeUserIcon(string account, Image icon)
        {
            // Only the first row whose Id matches is repainted; with no match nothing happens.
            ucImUserListItem itemCrt = controlCollect.Find(p =>
            {
                ucImUserListItem item = p as ucImUserListItem;
                return item.Id == account;
            }) as ucImUserListItem;
            if (itemCrt != null)
            {
                itemCrt.Refresh();
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        #region IUIMessageHandler 成员

        public virtual bool IsInterestEvent(string eventname)
        {
            if (eventname == "ImMessage" || eventname == "ImState")
            {
                return true;
            }
            return false;
        }

        void reSortUserList()
        {
            lock (dataLocker)
            {
                try
                {
                    List<Point> prelocations = new List<Point>();
                    controlCollect.ForEach(p => { prelocations.Add(p.Location); });

                    List<ucImUserListItem> hasHistory = new List<ucImUserListItem>();
                    List<ucImUserListItem> noHistory = new List<ucImUserListItem>();
                    List<Control> sortCollect = new List<Control>();
                    //找到消息通知条目，排在首位
                    ucImUserListItem notifyControl = null;
                    for (int i = 0; i < controlCollect.Count; i++)
                    {
                        var item = controlCollect[i] as ucImUserListItem;
                        // The notification row is found by its Id; if several rows had that Id,
                        // the last one would win.
                        if (item.Id == "消息通知")
                        {
                            notifyControl = item;
                        }
                        else if(item != null && item.lastMsg != null)
                        {
                            hasHistory.Add(item);
                        }
                        else
                        {
                            noHistory.Add(item);
                        }
                    }

                    // Subtracting first from second puts newer timestamps earlier: if first has
                    // 100 and second has 200, the result 100 is positive, so first sorts after
                    // second.
                    hasHistory.Sort((first, second) =>
                    {
                        var dt = second.lastMsg.timeStamp - first.lastMsg.timeStamp;//按时间倒序输出                      
                        return (int)dt;
                    });

                    if (notifyControl != null)
                    {
                        sortCollect.Add(notifyControl);
                    }
                    sortCollect.AddRange(hasHistory);
                    sortCollect.AddRange(noHistory);
                    // The sort is abandoned if the counts differ or the order is unchanged. It is
                    // also skipped if the control is disposed or has no window handle, because
                    // BeginInvoke needs a live handle.
                    if (sortCollect.Count != controlCollect.Count || !checkneekresort(sortCollect, controlCollect)||this.IsDisposed || !this.IsHandleCreated)
                        return;

                    // Rows are moved on the UI thread, each at i times the first item's height (60
                    // gives 0, 60, 120). The collection is reordered there too, after the move.
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        lock (dataLocker)
                        {
                            // Rows may have been added or removed between posting and running, so
                            // the lists are compared again before anything moves.
                            if (sortCollect.Count != controlCollect.Count || !sortCollect.TrueForAll(controlCollect.Contains))
                                return;
                            for (int i = 0; i < sortCollect.Count; i++)
                            {
                                sortCollect[i].Location = new Point(0, i * sortCollect[0].Height);
                            }
                            controlCollect.Clear();
                            controlCollect.AddRange(sortCollect);
                        }
                    }));
                }
                catch(Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
        }

        /// <summary>
        /// Returns true at the first index where the two lists hold different controls, and false
        /// when the order is identical; callers pass lists of equal length.
        /// </summary>
        bool checkneekresort(List<Control> prelist, List<Control> orderlist)
        {
            for (int i = 0; i < prelist.Count; i++)
            {
                if (!prelist[i].Equals(orderlist[i]))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// "ImMessage" has no action. "ImState" posts a delegate to the UI thread that converts
        /// data to a string.
        /// </summary>
        public virtual void HandleMessage(string eventname, object data = null, CallBackDlg callback = null)
        {
            if (eventname == "ImMessage")
            {
            }
            else if (eventname == "ImState")
            {
                MethodInvoker method = () =>
                {
                    string info = data.ToString();
                };

                this.BeginInvoke(method);
            }
        }

        /// <summary>
        /// Uses the instance hash code, so each list instance gets its own handler name.
        /// </summary>
        public virtual string GetHandlerName()
        {
            return this.GetHashCode().ToString();
        }

        #endregion

        #region designer
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets font-based scaling, a pale blue-white background and a default size of 200 by 429.
        /// </summary>
        void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ucUserList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            this.Name = "ucUserList";
            this.Size = new System.Drawing.Size(200, 429);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
