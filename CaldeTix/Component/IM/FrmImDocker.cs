/*
 * Builds a side panel and registers it with the UIMessageDisptcher singleton, so member-count
 * messages reach HandleMessage and are passed to the UI thread as the title of header item 1.
 * Header clicks and the constructor's first selection both go through TabItemClickDlg, which logs
 * and selects the matching container page. The dock button flips IsLook, whose setter swaps the
 * icon and tooltip and logs. The close button logs and then leaves closing to CloseEvent
 * subscribers. Tab order is shared by the header items, the container's Init names and its
 * ControlsAdd indices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Component;
using YxFudao_PC.ComponentV2.Common;
using CaldeTix.Component.MemberList;
using CaldeTix.Properties;
using TalveLix.Models;
using TalveLix;
using TalveLix.Common;
using TalveLix.Log;

namespace CaldeTix.Component.IM
{
    /// <summary>
    /// Side panel with a chat tab for everyone and, for teachers only, an online-members tab. That
    /// tab's title shows the member count received through UIMessageDisptcher.
    /// </summary>
    public class FrmImDocker : UserControl, IUIMessageHandler
    {
        /// <summary>
        /// Both boards are created in the constructor, and memberListBoard stays null for anyone
        /// who is not a teacher.
        /// </summary>
        ucImBoard imboard;
        ucMemberList memberListBoard;

        /// <summary>
        /// This is a public delegate field, not an event, so outside code can replace every handler
        /// with = as well as add one with +=.
        /// </summary>
        public EventHandler CloseEvent;

        private BaseButton2 btnDock;
        private BaseButton2 btnClose;
        private BaseTabHeader tabHeader;
        private BaseTabContainer3 baseTabContainer;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The setter changes only isLock, the dock button's icon and tooltip, and the statistics
        /// log.
        /// </summary>
        public bool IsLook
        {
            set
            {                
                // Every set logs a statistics event, even when the value does not change. The icon
                // and tooltip follow the new state.
                isLock = value;
                if (isLock)
                {
                    TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Operate, TalveLix.Log.StaticsEvent.PPT_MESSAGE_DOCKER_CHOICE.ToString());
                    
                    btnDock.TextIcon = Resources.pointpower_icon_quxiao2;
                    btnDock.TooTtipString = "取消固定";
                }
                else
                {
                    TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Operate, TalveLix.Log.StaticsEvent.PPT_MESSAGE_DOCKER_CANCEL.ToString());
                    btnDock.TextIcon = Resources.pointpower_icon_fixed_2x;
                    btnDock.TooTtipString = "固定";
                }
            }
            get
            {
                return isLock;
            }
        }

        /// <summary>
        /// Starts unpinned, matching the designer's initial icon and tooltip.
        /// </summary>
        bool isLock = false;

        public FrmImDocker()
            :base()
        {
            InitializeComponent();
            // Registration happens before the try block, so the control stays registered even if
            // building the tabs fails.
            UIMessageDisptcher.Instance.RegisterMessageHandler(this);

            // A failure while building the tabs is only written to the console. The panel keeps
            // whatever was added, and the initial chat selection is skipped.
            try
            {
                tabHeader.TabItemClickEvent += TabItemClickDlg;
                // Tab index 0 is always chat and index 1 is online. The Init names, ControlsAdd
                // indices and header items must keep that order.
                if (TalveLix.Common.Global.utype == FenvaTix.Core.CoreApi.AppUserType.Teacher)
                {
                    //加入学员列表
                    TabItemInfo tiStudentList = new TabItemInfo();
                    tiStudentList.Name = "在线";

                    // It is added after the designer's tiChat, so it becomes header index 1.
                    tabHeader.TabItems.Add(tiStudentList);

                    // Widened from the designer's 53 px so the second header item fits.
                    tabHeader.Size = new Size(144, 36);

                    // The name order here must match the ControlsAdd indices below, with chat at 0
                    // and online at 1.
                    baseTabContainer.Init(new List<string>() { "聊天", "在线" });
                    imboard = new ucImBoard();
                    imboard.Dock = DockStyle.Right;
                    baseTabContainer.ControlsAdd(0, imboard);

                    memberListBoard = new ucMemberList();
                    memberListBoard.Dock = DockStyle.Right;
                    baseTabContainer.ControlsAdd(1, memberListBoard);
                }                
                else
                {
                    baseTabContainer.Init(new List<string>() { "聊天"});
                    imboard = new ucImBoard();
                    imboard.Dock = DockStyle.Right;
                    baseTabContainer.ControlsAdd(0, imboard);
                }

                //UI初始状态
                TabItemClickDlg(0);
            }
            catch (System.Exception ex)
            {
                // Only the message is kept; the stack trace and exception type are lost.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Receives the header's clicked index, and the constructor also calls it once with 0.
        /// </summary>
        private void TabItemClickDlg(int index)
        {
            // Other indices are ignored. Each accepted index logs a statistics event, including
            // the initial selection made by the constructor.
            if (index == 0 || index == 1)
            {
                if (index == 0)
                {
                    TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Tab, TalveLix.Log.StaticsEvent.PPT_MESSAGE_CHAT_LOOK.ToString());
                }
                else
                {
                    TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Tab, TalveLix.Log.StaticsEvent.PPT_MESSAGE_USER_LOOK.ToString());
                }
                baseTabContainer.TabSelectPage(index);
            }
        }

        #region MainBody
        /// <summary>
        /// 关闭操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // The close is logged before CloseEvent is raised, so it is recorded even when nobody
            // is subscribed.
            TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Operate, TalveLix.Log.StaticsEvent.PPT_MESSAGE_DOCKER_CLOSE.ToString());
            // The panel does not hide itself. Closing is left to CloseEvent subscribers, who get
            // the button as sender.
            if (CloseEvent != null)
            {
                CloseEvent.Invoke(sender, e);
            }
        }
        #endregion

        #region EventFunction
        /// <summary>
        /// Each click flips the state, and the IsLook setter then logs the new state.
        /// </summary>
        private void btnDock_Click(object sender, EventArgs e)
        {
            IsLook = !IsLook;
        }

        #endregion

        /// <summary>
        /// Example: a count of 12 sets the header item 1 title to "在线12人".
        /// </summary>
        public void updateMemberCount(int count)
        {
            // BeginInvoke runs the update on the UI thread whichever thread raised the message. It
            // throws InvalidOperationException if the control's handle has not been created.
            this.BeginInvoke(new MethodInvoker(() => {
                // Index 1 is the online tab, which only teachers have.
                this.tabHeader.UpdateItemTitle(1, string.Format("在线{0}人",count));
            }));
        }

        /// <summary>
        /// The callback is never invoked, and data is read only for the member-count event.
        /// </summary>
        public void HandleMessage(string eventname, object data = null, CallBackDlg callback = null)
        {
            if (eventname == Constants.LIST_UPDATE_MEMBER_COUNT)
            {
                // data must be a boxed int. Null throws NullReferenceException and any other type
                // throws InvalidCastException.
                int count = (int)data;
                updateMemberCount(count);
            }
        }

        /// <summary>
        /// Example: a hash code of 4321 gives "CaldeTix_4321".
        /// </summary>
        public string GetHandlerName()
        {
            // Based on GetHashCode, which is not guaranteed to differ between instances.
            return "CaldeTix_" + this.GetHashCode().ToString();
        }

        public bool IsInterestEvent(string eventname)
        {
            // Keep in step with HandleMessage, which acts only on this event.
            if (eventname == Constants.LIST_UPDATE_MEMBER_COUNT)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// InitializeComponent does not create components, so it stays null and only base disposal
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel is 317 by 567... see layout: 317 by 607, with both 17 px buttons anchored
        /// top-right at x 256 and 289, and the tab container anchored on all sides from y 45, so it
        /// grows with the panel. tiChat is the first header item and so is index 0, while the
        /// header's 53 px width fits that single item.
        /// </summary>
        private void InitializeComponent()
        {
            TabItemInfo tiChat = new TabItemInfo();
            this.btnDock = new BaseButton2();
            this.btnClose = new BaseButton2();
            this.tabHeader = new BaseTabHeader();
            this.baseTabContainer = new BaseTabContainer3();
            this.SuspendLayout();
            // 
            // btnDock
            // 
            this.btnDock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDock.BoderLine = 0;
            this.btnDock.BoderLineColor = System.Drawing.Color.Empty;
            this.btnDock.ButtonText = null;
            this.btnDock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDock.Enable = true;
            this.btnDock.FillBackColor = System.Drawing.Color.Empty;
            this.btnDock.FillDisableColor = System.Drawing.Color.Empty;
            this.btnDock.FillFocusColor = System.Drawing.Color.Empty;
            this.btnDock.FillSelectColor = System.Drawing.Color.Transparent;
            this.btnDock.FontColor = System.Drawing.Color.Black;
            this.btnDock.HoverBoderLineColor = System.Drawing.Color.Empty;
            this.btnDock.HoverFontColor = System.Drawing.Color.Black;
            this.btnDock.ImageContentSize = new System.Drawing.Rectangle(0, 0, 17, 17);
            this.btnDock.IsSelectd = false;
            this.btnDock.LoadingGif = null;
            this.btnDock.Location = new System.Drawing.Point(256, 12);
            this.btnDock.Name = "btnDock";
            this.btnDock.Radius = 0;
            this.btnDock.SelectBoderLineColor = System.Drawing.Color.Empty;
            this.btnDock.SelectFontColor = System.Drawing.Color.Black;
            this.btnDock.Size = new System.Drawing.Size(17, 17);
            this.btnDock.TabIndex = 7;
            this.btnDock.TextContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnDock.TextFont = new System.Drawing.Font("宋体", 15F);
            this.btnDock.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.btnDock.TextIcon = Resources.pointpower_icon_fixed_2x;
            this.btnDock.TextVerticalAlign = System.Drawing.StringAlignment.Center;
            this.btnDock.TooTtipString = "固定";
            this.btnDock.Click += new System.EventHandler(this.btnDock_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BoderLine = 0;
            this.btnClose.BoderLineColor = System.Drawing.Color.Empty;
            this.btnClose.ButtonText = null;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.Enable = true;
            this.btnClose.FillBackColor = System.Drawing.Color.Empty;
            this.btnClose.FillDisableColor = System.Drawing.Color.Empty;
            this.btnClose.FillFocusColor = System.Drawing.Color.Empty;
            this.btnClose.FillSelectColor = System.Drawing.Color.Transparent;
            this.btnClose.FontColor = System.Drawing.Color.Black;
            this.btnClose.HoverBoderLineColor = System.Drawing.Color.Empty;
            this.btnClose.HoverFontColor = System.Drawing.Color.Black;
            this.btnClose.ImageContentSize = new System.Drawing.Rectangle(0, 0, 17, 17);
            this.btnClose.IsSelectd = false;
            this.btnClose.LoadingGif = null;
            this.btnClose.Location = new System.Drawing.Point(289, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Radius = 0;
            this.btnClose.SelectBoderLineColor = System.Drawing.Color.Empty;
            this.btnClose.SelectFontColor = System.Drawing.Color.Black;
            this.btnClose.Size = new System.Drawing.Size(17, 17);
            this.btnClose.TabIndex = 6;
            this.btnClose.TextContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnClose.TextFont = new System.Drawing.Font("宋体", 15F);
            this.btnClose.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.btnClose.TextIcon = Resources.btnclose;
            this.btnClose.TextVerticalAlign = System.Drawing.StringAlignment.Center;
            this.btnClose.TooTtipString = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tabHeader
            // 
            this.tabHeader.AnchorStyle = 1;
            this.tabHeader.FontColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.tabHeader.HoverfontColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.tabHeader.InnerPadding = 20;
            this.tabHeader.Location = new System.Drawing.Point(3, 3);
            this.tabHeader.Name = "tabHeader";
            this.tabHeader.SelectfontColor = System.Drawing.Color.Black;
            this.tabHeader.SelectIndex = 0;
            this.tabHeader.SelectStyle = 0;
            this.tabHeader.Size = new System.Drawing.Size(53, 36);
            this.tabHeader.TabIndex = 9;
            tiChat.Name = "聊天";
            this.tabHeader.TabItems.Add(tiChat);
            this.tabHeader.TabTextFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            // 
            // baseTabContainer
            // 
            this.baseTabContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.baseTabContainer.BackColor = System.Drawing.Color.Transparent;
            this.baseTabContainer.Location = new System.Drawing.Point(3, 45);
            this.baseTabContainer.Name = "baseTabContainer";
            this.baseTabContainer.Size = new System.Drawing.Size(314, 560);
            this.baseTabContainer.TabIndex = 10;
            // 
            // FrmImDocker
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.baseTabContainer);
            this.Controls.Add(this.tabHeader);
            this.Controls.Add(this.btnDock);
            this.Controls.Add(this.btnClose);
            this.Name = "FrmImDocker";
            this.Size = new System.Drawing.Size(317, 607);
            this.ResumeLayout(false);
        }
    }
}
