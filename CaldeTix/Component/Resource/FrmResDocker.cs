/*
 * Builds a resource panel docked on the right. It has four tab pages (student lesson files, my
 * images, favorites, all lessons), a search view, and two detail views that sit on top of the main
 * panel. Clicking a tab selects its page, logs a usage statistic and reloads that page's list.
 * Messages from the shared dispatcher, registered at the end of init, go through HandleMessage to
 * mainBoardSelect. That method shows exactly one view and sets the panel width. The close button
 * only raises CloseEvent, and the dock button flips IsLook. The constructor must run
 * InitializeComponent before init, because init uses the designer's tabContainer and tabHeader,
 * and OnLoad then loads page 0.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Component;
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.View;
using TalveLix.Http;
using TalveLix.Log;
using TalveLix.Models;
using CaldeTix.Process;
using YxFudao_PC.UtilityHelper;
using CaldeTix.Process.WhiteBoard;

namespace CaldeTix.Component.Resource
{
    /// <summary>
    /// Resource panel docked on the right. It is a dispatcher handler for the three resgoto*
    /// messages, which swap the main tabs for a detail view.
    /// </summary>
    public class FrmResDocker : UserControl, IUIMessageHandler
    {
        /// <summary>
        /// These four boards are built once in init and placed at container indexes 0 to 3. They
        /// are reused for the life of the panel, and each tab click refreshes one of them.
        /// </summary>
        private ucStudentKejianBoard studentkejian = null;
        private ucImageResListBoard images = null;
        private ucMarkResListBoard mark = null;
        private ucAllResListBoard allres = null;

        /// <summary>
        /// These two detail views are created in init rather than in the designer. They are shown
        /// only through mainBoardSelect.
        /// </summary>
        private ucKeJianDetail kejiandetaillist = null;
        private ucDocumentDetail docdetaillist = null;
        /// <summary>
        /// This is a public field, not an event. Any code holding the panel can replace or clear
        /// the subscriber list, and it is invoked only from btnClose_Click_1.
        /// </summary>
        public EventHandler CloseEvent;
        private ucSearchBoard ucSearchBoard;
        private BaseTabHeader tabHeader;
        private BaseButton2 btnClose;
        private BaseButton2 btnDock;
        private BaseButton2 btnSearch;
        private System.Windows.Forms.Label label1;
        private BaseTabContainer3 tabContainer;
        private System.Windows.Forms.Panel pnlMain;
        /// <summary>
        /// Backed by isLock. The setter also swaps the dock button's icon and tooltip to match.
        /// </summary>
        public bool IsLook
        {
            get { return isLock; }
            set
            {
                isLock = value;
                if (isLock)
                {
                    btnDock.TextIcon = CaldeTix.Properties.Resources.pointpower_icon_quxiao2;
                    btnDock.TooTtipString = "取消固定";
                }
                else
                {
                    btnDock.TextIcon = CaldeTix.Properties.Resources.pointpower_icon_fixed_2x;
                    btnDock.TooTtipString = "固定";
                }
            }
        }
        /// <summary>
        /// The field starts false, which matches the "固定" icon and tooltip set in
        /// InitializeComponent. Writing isLock directly instead of IsLook would leave the button
        /// showing the wrong state.
        /// </summary>
        bool isLock = false;
        private System.ComponentModel.IContainer components = null;
        public FrmResDocker()
        {
            InitializeComponent();
            // The control has no parent yet, so docking does not resize it here. When init copies
            // this.Height into the detail views, the value is still the designer's 573.
            this.Dock = DockStyle.Right;
            init();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // init only selects page 0 and does not load it. Going through the click handler here
            // also refreshes the student list and records the statistic.
            TabItemClickHandle(0);
        }
        void init()
        {
            //Tab切换条
            List<string> tabnames = new List<string>()
              {
                  "学生课件", "我的图片" ,"我的收藏","全部课件",
              };
            // Indexes 0 to 3 must stay in the same order as the header's TabItems and the branches
            // in TabItemClickHandle.
            this.tabContainer.Init(tabnames);
            studentkejian = new ucStudentKejianBoard();
            studentkejian.Dock = DockStyle.Fill;
            this.tabContainer.ControlsAdd(0, studentkejian);

            images = new ucImageResListBoard();
            images.Dock = DockStyle.Fill;
            this.tabContainer.ControlsAdd(1, images);

            mark = new ucMarkResListBoard();
            mark.Dock = DockStyle.Fill;
            this.tabContainer.ControlsAdd(2, mark);

            allres = new ucAllResListBoard();
            allres.Dock = DockStyle.Fill;
            this.tabContainer.ControlsAdd(3, allres);

            // The header and the container are separate controls. The handler therefore has to
            // select the container page itself, using the same index the header reports.
            this.tabHeader.TabItemClickEvent += new YxFudao_PC.ComponentV2.Common.TabItemClickDlg(TabItemClickHandle);

            // This only selects page 0. No list is loaded until OnLoad calls
            // TabItemClickHandle(0).
            this.tabContainer.TabSelectPage(0);

            //大纲详情
            this.kejiandetaillist = new ucKeJianDetail();
            // The detail views sit on this control at (0,0), over pnlMain, and only
            // mainBoardSelect toggles them. Their height is taken from this.Height at build time
            // and then follows the top and bottom anchors. Width 444 fits the 445 the panel widens
            // to.
            kejiandetaillist.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            kejiandetaillist.Location = new Point(0, 0);
            kejiandetaillist.Width = 444;
            kejiandetaillist.Height = this.Height;
            kejiandetaillist.GotoReturnEvent += new EventHandler(GotoReturn);
            this.Controls.Add(kejiandetaillist);

            //文件详情
            this.docdetaillist = new ucDocumentDetail();
            // No width is set for the document detail view, so it keeps the width ucDocumentDetail
            // gives itself, while mainBoardSelect narrows the panel to 268 for it.
            docdetaillist.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            docdetaillist.Location = new Point(0, 0);
            docdetaillist.Height = this.Height;
            docdetaillist.GotoReturnEvent += new EventHandler(GotoReturn);
            this.Controls.Add(docdetaillist);

            // After registration, the dispatcher asks IsInterestEvent for each message and passes
            // matching ones to HandleMessage, keyed by GetHandlerName.
            UIMessageDisptcher.Instance.RegisterMessageHandler(this);
        }
        /// <summary>
        /// Both detail views raise GotoReturnEvent into this method, so returning from either one
        /// always lands on the main tabs.
        /// </summary>
        public void GotoReturn(object sender, EventArgs e)
        {
            this.mainBoardSelect("main");
        }
        /// <summary>
        /// An index outside 0 to 3 still selects the page, but nothing is refreshed or logged.
        /// </summary>
        void TabItemClickHandle(int index)
        {
            tabContainer.TabSelectPage(index);

            // Every valid index logs its own statistic and then calls RefreshData. Returning to a
            // tab that was already open still reloads its list.
            if (index == 0)
            {
                //学生课件来源
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.UserActionNumber, StaticsEvent.RESOURCE_STUDENTLIST_CLICK.ToString());
                studentkejian.RefreshData();
            }
            else if (index == 1)
            {
                //个人图片来源
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.UserActionNumber, StaticsEvent.RESOURCE_USERIMAGE_CLICK.ToString());
                images.RefreshData();
            }
            else if (index == 2)
            {
                //收藏来源
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.UserActionNumber, StaticsEvent.RESOURCE_MARK_CLICK.ToString());
                mark.RefreshData();
            }
            else if (index == 3)
            {
                //全部课件来源
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.UserActionNumber, StaticsEvent.RESOURCE_ALL_CLICK.ToString());
                allres.RefreshData();
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Shows one view and resizes the panel: 309 for main and search, 445 for the lesson
        /// detail, 268 for the document detail. An unknown name changes nothing. Invoke blocks the
        /// caller until the switch is done.
        /// </summary>
        public void mainBoardSelect(string selectboard)
        {
            // Dispatcher messages may arrive off the UI thread. Visibility and Width must be
            // changed on the thread that owns the control.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    mainBoardSelect(selectboard);
                }));
                return;
            }
            // Each branch sets all four views explicitly, so only one is visible at a time.
            // Leaving a flag out of any branch would let two views overlap.
            if (selectboard == "main")
            {
                this.pnlMain.Visible = true;
                this.kejiandetaillist.Visible = false;
                this.ucSearchBoard.Visible = false;
                docdetaillist.Visible = false;

                // The designer size is 317 wide, but main sets 309. The panel stays 317 until the
                // first call to mainBoardSelect, then becomes 309 after any return to main.
                this.Width = 309;
            }
            else if (selectboard == "jiangyidetail")
            {
                this.pnlMain.Visible = false;
                this.kejiandetaillist.Visible = true;
                this.ucSearchBoard.Visible = false;

                docdetaillist.Visible = false;
                // At 445 wide, the 444-wide lesson detail view placed at x=0 fits with one pixel
                // to spare.
                this.Width = 445;
            }
            else if (selectboard == "searchboard")
            {
                pnlMain.Visible = false;
                kejiandetaillist.Visible = false;
                docdetaillist.Visible = false;

                this.ucSearchBoard.Visible = true;
                // The search view is reset every time it opens, so old results do not show.
                this.ucSearchBoard.Reset();
                this.Width = 309;
            }
            else if (selectboard == "docdetail")
            {
                pnlMain.Visible = false;
                kejiandetaillist.Visible = false;
                this.ucSearchBoard.Visible = false;
                docdetaillist.Visible = true;
                this.Width = 268;
            }
        }
        /// <summary>
        /// The statistic is logged before the switch. The switch also calls Reset on the search
        /// board.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            //搜索来源
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.UserActionNumber, StaticsEvent.RESMAIN_SEARCH_CLICK.ToString());

            mainBoardSelect("searchboard");
        }

        /// <summary>
        /// It is virtual, so a subclass can accept more names, but HandleMessage must then handle
        /// them too.
        /// </summary>
        public virtual bool IsInterestEvent(string eventname)
        {
            // Only these names reach HandleMessage. Other messages are never handled.
            if (eventname == "resgotomain" || eventname == "resgotojiangyidetail" || eventname == "resgotodocdetail")
            {
                return true;
            }
            return false;
        }

        public virtual void HandleMessage(string eventname, object data = null, CallBackDlg callback = null)
        {
            // The data argument is ignored for resgotomain.
            if (eventname == "resgotomain")
            {
                this.mainBoardSelect("main");
            }
            else if (eventname == "resgotojiangyidetail")
            {
                this.mainBoardSelect("jiangyidetail");
                // data must be an object[] whose first item is a ResItemData. Null data throws at
                // parms[0]. The view is switched before the detail list reloads.
                object[] parms = data as object[];
                ResItemData resdata = parms[0] as ResItemData;
                this.kejiandetaillist.RefreshData(resdata);
            }
            else if (eventname == "resgotodocdetail")
            {
                this.mainBoardSelect("docdetail");
                // This follows the same contract as the lesson detail branch. If the first item is
                // not a ResItemData, the as cast yields null and RefreshData receives null.
                object[] parms = data as object[];
                ResItemData resdata = parms[0] as ResItemData;
                this.docdetaillist.RefreshData(resdata);
            }
        }

        public virtual string GetHandlerName()
        {
            // The handler name depends on this instance's hash code, so each panel registers under
            // its own name.
            return "CaldeTix_" + this.GetHashCode().ToString();
        }

        /// <summary>
        /// InitializeComponent wires this handler to btnClose.Click. The earlier empty
        /// btnClose_Click is not attached to any event.
        /// </summary>
        private void btnClose_Click_1(object sender, EventArgs e)
        {
            StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.UserActionNumber, StaticsEvent.RESMAIN_CLOSE_CLICK.ToString());

            // This only raises CloseEvent; the owner decides what closing means.
            if (this.CloseEvent != null)
            {
                this.CloseEvent(sender, e);
            }
        }

        /// <summary>
        /// The toggle goes through the IsLook property so the icon and tooltip change with the
        /// state.
        /// </summary>
        private void btnDock_Click(object sender, EventArgs e)
        {
            // The new state is logged: a fix statistic when pinned, an unfix statistic when
            // released.
            this.IsLook = !this.IsLook;
            if (IsLook)
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.UserActionNumber, StaticsEvent.RESMAIN_FIX_CLICK.ToString());
            }
            else
            {
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.UserActionNumber, StaticsEvent.RESMAIN_UNFIX_CLICK.ToString());
            }
        }

        /// <summary>
        /// The designer's child controls and the detail views added in init are in the Controls
        /// collection. base.Dispose releases them along with this control.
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
        /// pnlMain holds the title, the three buttons, the tab header and the tab container. The
        /// hidden search board is added beside pnlMain on this control, and the detail views are
        /// added later by init.
        /// </summary>
        private void InitializeComponent()
        {
            YxFudao_PC.ComponentV2.Common.TabItemInfo tabItemInfo1 = new YxFudao_PC.ComponentV2.Common.TabItemInfo();
            YxFudao_PC.ComponentV2.Common.TabItemInfo tabItemInfo2 = new YxFudao_PC.ComponentV2.Common.TabItemInfo();
            YxFudao_PC.ComponentV2.Common.TabItemInfo tabItemInfo3 = new YxFudao_PC.ComponentV2.Common.TabItemInfo();
            YxFudao_PC.ComponentV2.Common.TabItemInfo tabItemInfo4 = new YxFudao_PC.ComponentV2.Common.TabItemInfo();
            this.tabHeader = new YxFudao_PC.ComponentV2.Common.BaseTabHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.tabContainer = new YxFudao_PC.ComponentV2.Common.BaseTabContainer3();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnSearch = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.btnDock = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.btnClose = new YxFudao_PC.ComponentV2.Common.BaseButton2();
            this.ucSearchBoard = new ucSearchBoard();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabHeader
            // 
            this.tabHeader.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabHeader.AnchorStyle = 1;
            this.tabHeader.FontColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.tabHeader.HoverfontColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.tabHeader.InnerPadding = 25;
            this.tabHeader.Location = new System.Drawing.Point(0, 33);
            this.tabHeader.Name = "tabHeader";
            this.tabHeader.SelectfontColor = System.Drawing.Color.Black;
            this.tabHeader.SelectIndex = 0;
            this.tabHeader.SelectStyle = 0;
            this.tabHeader.Size = new System.Drawing.Size(317, 36);
            this.tabHeader.TabIndex = 8;
            tabItemInfo1.Name = "学生课件";
            tabItemInfo2.Name = "我的图片";
            tabItemInfo3.Name = "我的收藏";
            tabItemInfo4.Name = "全部课件";
            this.tabHeader.TabItems.Add(tabItemInfo1);
            this.tabHeader.TabItems.Add(tabItemInfo2);
            this.tabHeader.TabItems.Add(tabItemInfo3);
            this.tabHeader.TabItems.Add(tabItemInfo4);
            this.tabHeader.TabTextFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑 Light", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(7, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 21);
            this.label1.TabIndex = 7;
            this.label1.Text = "我的资源";
            // 
            // tabContainer
            // 
            this.tabContainer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabContainer.BackColor = System.Drawing.Color.White;
            this.tabContainer.Location = new System.Drawing.Point(0, 75);
            this.tabContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tabContainer.Name = "tabContainer";
            this.tabContainer.Size = new System.Drawing.Size(317, 494);
            this.tabContainer.TabIndex = 10;
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.Controls.Add(this.tabContainer);
            this.pnlMain.Controls.Add(this.label1);
            this.pnlMain.Controls.Add(this.btnSearch);
            this.pnlMain.Controls.Add(this.btnDock);
            this.pnlMain.Controls.Add(this.btnClose);
            this.pnlMain.Controls.Add(this.tabHeader);
            this.pnlMain.Location = new System.Drawing.Point(0, 1);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(317, 572);
            this.pnlMain.TabIndex = 6;
            // 
            // btnSearch
            // 
            this.btnSearch.BoderLine = 0;
            this.btnSearch.BoderLineColor = System.Drawing.Color.Empty;
            this.btnSearch.ButtonText = null;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.Enable = true;
            this.btnSearch.FillBackColor = System.Drawing.Color.Empty;
            this.btnSearch.FillDisableColor = System.Drawing.Color.Empty;
            this.btnSearch.FillFocusColor = System.Drawing.Color.Empty;
            this.btnSearch.FillSelectColor = System.Drawing.Color.Transparent;
            this.btnSearch.FontColor = System.Drawing.Color.Black;
            this.btnSearch.HoverBoderLineColor = System.Drawing.Color.Empty;
            this.btnSearch.HoverFontColor = System.Drawing.Color.Black;
            this.btnSearch.ImageContentSize = new System.Drawing.Rectangle(0, 0, 17, 17);
            this.btnSearch.IsSelectd = false;
            this.btnSearch.LoadingGif = null;
            this.btnSearch.Location = new System.Drawing.Point(211, 9);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Radius = 0;
            this.btnSearch.SelectBoderLineColor = System.Drawing.Color.Empty;
            this.btnSearch.SelectFontColor = System.Drawing.Color.Black;
            this.btnSearch.Size = new System.Drawing.Size(17, 17);
            this.btnSearch.TabIndex = 6;
            this.btnSearch.TextContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnSearch.TextFont = new System.Drawing.Font("宋体", 15F);
            this.btnSearch.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.btnSearch.TextIcon = CaldeTix.Properties.Resources.pointpower_icon_search_2x;
            this.btnSearch.TextVerticalAlign = System.Drawing.StringAlignment.Center;
            this.btnSearch.TooTtipString = "搜索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnDock
            // 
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
            this.btnDock.Location = new System.Drawing.Point(242, 9);
            this.btnDock.Name = "btnDock";
            this.btnDock.Radius = 0;
            this.btnDock.SelectBoderLineColor = System.Drawing.Color.Empty;
            this.btnDock.SelectFontColor = System.Drawing.Color.Black;
            this.btnDock.Size = new System.Drawing.Size(17, 17);
            this.btnDock.TabIndex = 5;
            this.btnDock.TextContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnDock.TextFont = new System.Drawing.Font("宋体", 15F);
            this.btnDock.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.btnDock.TextIcon = CaldeTix.Properties.Resources.pointpower_icon_fixed_2x;
            this.btnDock.TextVerticalAlign = System.Drawing.StringAlignment.Center;
            this.btnDock.TooTtipString = "固定";
            this.btnDock.Click += new System.EventHandler(this.btnDock_Click);
            // 
            // btnClose
            // 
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
            this.btnClose.Location = new System.Drawing.Point(278, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Radius = 0;
            this.btnClose.SelectBoderLineColor = System.Drawing.Color.Empty;
            this.btnClose.SelectFontColor = System.Drawing.Color.Black;
            this.btnClose.Size = new System.Drawing.Size(17, 17);
            this.btnClose.TabIndex = 4;
            this.btnClose.TextContentSize = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.btnClose.TextFont = new System.Drawing.Font("宋体", 15F);
            this.btnClose.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.btnClose.TextIcon = CaldeTix.Properties.Resources.btnclose;
            this.btnClose.TextVerticalAlign = System.Drawing.StringAlignment.Center;
            this.btnClose.TooTtipString = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            // 
            // ucSearchBoard
            // 
            this.ucSearchBoard.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ucSearchBoard.Location = new System.Drawing.Point(4, 1);
            this.ucSearchBoard.Name = "ucSearchBoard";
            this.ucSearchBoard.Size = new System.Drawing.Size(315, 569);
            this.ucSearchBoard.TabIndex = 10;
            this.ucSearchBoard.Visible = false;
            // 
            // FrmResDocker
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.ucSearchBoard);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FrmResDocker";
            this.Size = new System.Drawing.Size(317, 573);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
