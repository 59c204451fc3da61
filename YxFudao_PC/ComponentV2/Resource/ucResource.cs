/*
 * Hosts the resource library: a panel with a tab header, a search box and an upload button over
 * four resource lists, plus three hidden detail views (document, image and the one held in
 * jiangyidetail) that are shown one at a time in its place. OnLoad builds the lists and detail
 * views, then Reset loads the first tab. Search, tab and upload handlers all reload the list at
 * tabindex by calling BindNextData with the current search text. Detail navigation arrives as
 * named messages from UIMessageDisptcher, and each goto method marshals to the UI thread before
 * toggling visibility.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Component;
using YxFudao_PC.ComponentV2.Common;
using TalveLix.Util;
using System.IO;
using TalveLix.Models;
using YxFudao_PC.ProcessV2.Common;
using YxFudao_PC.View;
using CaldeTix.Component.Resource;
using YxFudao_PC.UtilityHelper;

namespace YxFudao_PC.ComponentV2.Resource
{
    /// <summary>
    /// 资源库控件
    /// </summary>
    public class ucResource : UserControl,IUIMessageHandler
    {
        private Panel pnlMain;
        private BaseTabHeader tabHeader;
        private SearchBox sbSearch;

        private BaseTabContainer3 tabMiddle;
        /// <summary>
        /// The three detail views are created with the control but are only added to Controls,
        /// sized and wired in Init.
        /// </summary>
        private ucDocumentDetail documentdetail = new ucDocumentDetail();
        private ucImageDetail imagedetail = new ucImageDetail();
        private ucKeJianDetail jiangyidetail = new ucKeJianDetail();

        private BaseButton2 btnUpload;

        private IContainer components = null;

        /// <summary>
        /// 资源库控件
        /// </summary>
        public ucResource()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void Init()
        {
            List<String> list = new List<String>()
            {
                "我的上传",
                "我的讲义",
                "图片",
                "收藏"
            };

            tabMiddle.Init(list);

            // One ucResourceList is created per title, so tabList indexes match both tabMiddle
            // pages and the tab header items built in InitializeComponent; a header click index is
            // used directly as a tabList index.
            for (int i = 0; i < list.Count; i++)
            {
                ucResourceList rlist = new ucResourceList(list[i], 1);
                rlist.Dock = DockStyle.Fill;
                tabMiddle.ControlsAdd(i, rlist);

                tabList.Add(rlist);
            }
            sbSearch.SearchClick += new MouseEventHandler(sbSearch_SearchClick);
            tabHeader.TabItemClickEvent += new TabItemClickDlg(TabItemClickHandle);

            this.sbSearch.TextChanged += new EventHandler(sbSearch_TextChanged);
            this.sbSearch.TextKeyUp += new KeyEventHandler(sbSearch_KeyUp);

            tabMiddle.TabSelectPage(0);

            documentdetail.Visible = false;
            documentdetail.GotoReturnEvent += (s, e) => gotoList();
            this.Controls.Add(documentdetail);
            // Each detail view takes the control's size at Init time and is anchored on all four
            // sides, so it keeps covering the control when it is resized.
            documentdetail.Width = this.Width;
            documentdetail.Height = this.Height;
            documentdetail.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;

            imagedetail.Visible = false;
            this.Controls.Add(imagedetail);
            imagedetail.Width = this.Width;
            imagedetail.Height = this.Height;
            imagedetail.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;

            jiangyidetail.Visible = false;
            jiangyidetail.GotoReturnEvent += (s, e) => gotoList();
            this.Controls.Add(jiangyidetail);
            jiangyidetail.Width = this.Width;
            jiangyidetail.Height = this.Height;
            jiangyidetail.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;

            // Registration lets HandleMessage receive the navigation and refresh events listed in
            // IsInterestEvent.
            UIMessageDisptcher.Instance.RegisterMessageHandler(this);
        }

        
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Init must run before Reset, because Reset reads tabList, which is empty until Init
            // fills it and would throw on index 0.
            Init();
            Reset(true);
            base.OnLoad(e);
        }

        /// <summary>
        /// 重置数据
        /// </summary>
        public void Reset(bool showloading = false)
        {
            // Reset is also reached from HandleMessage, which may run off the UI thread, so the
            // call is re-dispatched synchronously with Invoke.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { Reset(showloading); }));
            }
            else
            {
                this.tabHeader.SelectIndex = 0;
                this.tabindex = 0;
                this.tabMiddle.TabSelectPage(0);
                refreshPage(this.tabindex, showloading);
            }
        }

        private void sbSearch_TextChanged(object sender, EventArgs e)
        {
            // Reloads the current tab with an empty search only when the text has just been
            // cleared after a search, so clearing the box restores the full list once and then
            // stops reacting.
            if (sbSearch.Text == string.Empty && this.showsort)
            {
                tabList[this.tabindex].BindNextData(sbSearch.Text, true, true, true, 1, false);
                showsort = false;
            }
        }
        private void sbSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter (or Keys.Control) runs the same search as the search button and marks a search
            // as applied.
            if (e.KeyCode == Keys.Control || e.KeyCode == Keys.Enter)
            {
                tabList[this.tabindex].BindNextData(sbSearch.Text, true, true, false, 1, false);
                showsort = true;
            }
        }

        void sbSearch_SearchClick(object sender, MouseEventArgs e)
        {
            tabList[this.tabindex].BindNextData(sbSearch.Text, true, true, false, 1, false);
            showsort = true;
        }

        /// <summary>
        /// Holds the four list controls in tab order; tabindex stays -1 until Reset sets it to 0.
        /// </summary>
        List<ucResourceList> tabList = new List<ucResourceList>();
        private int tabindex = -1;
        /// <summary>
        /// True while the visible list is filtered by a search from Enter or the button;
        /// refreshPage and a cleared search box set it back to false.
        /// </summary>
        bool showsort = false;

        private void TabItemClickHandle(int index)
        {
            // The handler is detached while switching tabs because refreshPage clears the search
            // text, which would otherwise fire sbSearch_TextChanged and load the list a second
            // time when a search was applied.
            this.sbSearch.TextChanged -= new EventHandler(sbSearch_TextChanged);
            {
                tabindex = index;
                this.tabMiddle.TabSelectPage(index);
                refreshPage(this.tabindex);
            }
            this.sbSearch.TextChanged += new EventHandler(sbSearch_TextChanged);
        }

        private void refreshPage(int tabindex, bool showloading = true)
        {
            // Switching or resetting a tab always drops the search text, so every reloaded tab
            // starts unfiltered.
            this.sbSearch.Text = string.Empty;
            tabList[tabindex].BindNextData(this.sbSearch.Text, showloading, true, true, 1, false);
            showsort = false;
        }

        /// <summary>
        ///  跳转到文档详细
        /// </summary>
        /// <param name="resInfo"></param>
        private void gotoDocumentDetail(ResItemData resInfo)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { gotoDocumentDetail(resInfo); }));
            }
            else
            {
                // Only one of pnlMain and the three detail views is visible at a time; each goto
                // method hides the other three before showing its own.
                pnlMain.Visible = false;

                jiangyidetail.Visible = false;

                imagedetail.Visible = false;

                // The data is refreshed before the view is made visible, so it does not appear
                // with the previous item's content.
                this.documentdetail.RefreshData(resInfo);

                this.documentdetail.Visible = true;
            }
        }

        /// <summary>
        /// 跳转到在线答疑【1.0】
        /// </summary>
        /// <param name="resInfo"></param>
        private void gotoJiangyiDetail(ResItemData resInfo)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { gotoJiangyiDetail(resInfo); }));
            }
            else
            {
                pnlMain.Visible = false;

                documentdetail.Visible = false;

                imagedetail.Visible = false;

                Console.WriteLine("[ucResource:gotoJiangyiDetail] resId:{0}", resInfo.id);
                this.jiangyidetail.RefreshData(resInfo);

                this.jiangyidetail.Visible = true;
            }
        }

        /// <summary>
        /// 跳转到图片详细
        /// </summary>
        /// <param name="resInfo"></param>
        private void gotoImageDetail(ResItemData resInfo)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { gotoImageDetail(resInfo); }));
            }
            else
            {
                pnlMain.Visible = false;

                documentdetail.Visible = false;

                jiangyidetail.Visible = false;

                this.imagedetail.RefreshData(resInfo);

                this.imagedetail.Visible = true;

            }
        }

        /// <summary>
        /// 跳转到列表
        /// </summary>
        private void gotoList()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { gotoList(); }));
            }
            else
            {
                pnlMain.Visible = true;

                documentdetail.Visible = false;

                imagedetail.Visible = false;

                jiangyidetail.Visible = false;
            }
        }

        /// <summary>
        /// 【上传按钮】鼠标点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpload_MouseClick(object sender, MouseEventArgs e)
        {
            // Records a statistics event for the upload click before the file dialog opens.
            TalveLix.Log.StaticsBll.Instance.AddNewStaticsMeta(TalveLix.Log.StaticsMetaType.Event, TalveLix.Log.StaticsEvent.lb_wdzy_shangchuan_click.ToString());
            OpenFileDialog openfile = new OpenFileDialog();
            openfile.Filter = "PDF|*.pdf|JPG|*.jpg|BMP|*.bmp|PNG|*png";
            openfile.Multiselect = true;

            // A single MultiInfoEdition form is shared by every file picked in this dialog, and
            // its FormClosed handler reloads the affected lists.
            MultiInfoEdition multiInfoEdt = new MultiInfoEdition(ResourceMain.OpResourceForm.Preview);
            multiInfoEdt.FormClosed += new FormClosedEventHandler(multiInfoEdt_FormClosed);
            if (openfile.ShowDialog() == DialogResult.OK)
            {
                string[] files = openfile.FileNames;
                List<string> filesName = new List<string>();
                for (int i = 0; i < files.Length; i++)
                {
                    // filesName gets exactly one entry per loop pass, so filesName[i] always lines
                    // up with files[i].
                    filesName.Add(Path.GetFileName(files[i]));
                    // multiInfoEdt_FormClosed reloads the lists of the file types given to the form.
                    if (files[i].ToUpper().EndsWith(".PDF"))
                    {
                        multiInfoEdt.HasPdf = true;
                    }
                    else
                    {
                        // Any file that does not end in .PDF (case-insensitive) is counted as an
                        // image.
                        multiInfoEdt.HasImage = true;
                    }
                    // Oversized files only produce a warning toast and are not added to the form;
                    // the remaining files are still processed.
                    if (FileHelper.IsFileSizeTooBig(files[i]))
                    {
                        ToastShowControl.ShowToast(ToastType.Warning, string.Format("文件{0}大小不能超过10M！", Path.GetFileNameWithoutExtension(filesName[i])), this, ShowLocation.CenterParent, 4);
                    }
                    else
                    {
                        // Show and BringToFront run once for each accepted file, on the same form
                        // instance.
                        FrmLoading.Instance.ShowLoading(this, true);
                        multiInfoEdt.SetMultiInfoListName(files[i], filesName[i]);
                        multiInfoEdt.Show();
                        multiInfoEdt.BringToFront();
                    }
                }
            }
        }

        void multiInfoEdt_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Reloads only the lists matching the file types flagged during selection: index 0 is
            // the "我的上传" tab and index 2 is the "图片" tab, following the title order in Init.
            MultiInfoEdition frm = sender as MultiInfoEdition;
            if (frm.HasPdf)
            {
                tabList[0].Reset();
                tabList[0].BindNextData("", true, true, false, 1, false);
            }
            if (frm.HasImage)
            {
                tabList[2].Reset();
                tabList[2].BindNextData("", true, true, false, 1, false);
            }
        }

        public virtual bool IsInterestEvent(string eventname)
        {
            // These five names are the events HandleMessage acts on.
            if (eventname == "gotoJiangyiDetail" || eventname == "gotoResList"
                || eventname == "gotoDocumentDetail"
                || eventname == "gotoImageDetail"
                || eventname == "AllRefresh")
            {
                return true;
            }
            return false;
        }

        public virtual void HandleMessage(string eventname, object data = null, CallBackDlg callback = null)
        {
            if (eventname == "gotoResList")
            {
                this.gotoList();

            }
            else if (eventname == "gotoJiangyiDetail")
            {
                // The navigation messages expect data to be an object array whose first element is
                // the ResItemData to show.
                object[] args = data as object[];
                ResItemData resInfo = args[0] as ResItemData;

                this.gotoJiangyiDetail(resInfo);

            }
            else if (eventname == "gotoDocumentDetail")
            {
                object[] args = data as object[];
                ResItemData resInfo = args[0] as ResItemData;

                this.gotoDocumentDetail(resInfo);

            }
            else if (eventname == "gotoImageDetail")
            {
                object[] args = data as object[];
                ResItemData resInfo = args[0] as ResItemData;

                this.gotoImageDetail(resInfo);

            }
            else if (eventname == "AllRefresh")
            {
                // A refresh is applied only when the data's string form equals
                // Constants.TeacherResource; it then returns to the first tab with a loading
                // indicator.
                if (data.ToString() == ProcessV2.Common.Constants.TeacherResource)
                {
                    Reset(true);

                }
            }
        }

        public virtual string GetHandlerName()
        {
            // The handler name is taken from this instance's hash code rather than from a fixed
            // string.
            return this.GetHashCode().ToString();
        }

        /// <summary>
        /// 上传按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpload_Click(object sender, EventArgs e)
        {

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
        /// Builds the layout; the four header tab names must stay in the same order as the list
        /// titles in Init, because header indexes are used as tabList indexes.
        /// </summary>
        private void InitializeComponent()
        {
            TabItemInfo tabItemInfo1 = new TabItemInfo();
            TabItemInfo tabItemInfo2 = new TabItemInfo();
            TabItemInfo tabItemInfo3 = new TabItemInfo();
            TabItemInfo tabItemInfo4 = new TabItemInfo();
            this.pnlMain = new Panel();
            this.btnUpload = new BaseButton2();
            this.tabMiddle = new BaseTabContainer3();
            this.sbSearch = new SearchBox();
            this.tabHeader = new BaseTabHeader();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlMain.Controls.Add(this.btnUpload);
            this.pnlMain.Controls.Add(this.tabMiddle);
            this.pnlMain.Controls.Add(this.sbSearch);
            this.pnlMain.Controls.Add(this.tabHeader);
            this.pnlMain.Location = new Point(0, 3);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(914, 582);
            this.pnlMain.TabIndex = 0;
            // 
            // btnUpload
            // 
            this.btnUpload.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnUpload.BoderLine = 0;
            this.btnUpload.BoderLineColor = Color.Empty;
            this.btnUpload.ButtonText = null;
            this.btnUpload.Cursor = Cursors.Hand;
            this.btnUpload.Enable = true;
            this.btnUpload.FillBackColor = Color.Empty;
            this.btnUpload.FillDisableColor = Color.Empty;
            this.btnUpload.FillFocusColor = Color.Empty;
            this.btnUpload.FillSelectColor = Color.Transparent;
            this.btnUpload.FontColor = Color.Black;
            this.btnUpload.HoverBoderLineColor = Color.Empty;
            this.btnUpload.HoverFontColor = Color.Black;
            this.btnUpload.ImageContentSize = new Rectangle(0, 0, 23, 18);
            this.btnUpload.IsSelectd = false;
            this.btnUpload.LoadingGif = null;
            this.btnUpload.Location = new Point(820, 23);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Radius = 0;
            this.btnUpload.SelectBoderLineColor = Color.Empty;
            this.btnUpload.SelectFontColor = Color.Black;
            this.btnUpload.Size = new Size(24, 19);
            this.btnUpload.TabIndex = 9;
            this.btnUpload.TextContentSize = new Rectangle(0, 0, 0, 0);
            this.btnUpload.TextFont = new Font("宋体", 15F);
            this.btnUpload.TextHorizonAlign = 1;
            this.btnUpload.TextIcon = global::YxFudao_PC.Properties.Resources.home_icon_shangchuan;
            this.btnUpload.TextVerticalAlign = 1;
            this.btnUpload.TooTtipString = "上传";
            this.btnUpload.Click += new EventHandler(this.btnUpload_Click);
            this.btnUpload.MouseClick += new MouseEventHandler(this.btnUpload_MouseClick);
            // 
            // tabMiddle
            // 
            this.tabMiddle.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabMiddle.BackColor = Color.Transparent;
            this.tabMiddle.Location = new Point(0, 61);
            this.tabMiddle.Name = "tabMiddle";
            this.tabMiddle.Size = new Size(912, 518);
            this.tabMiddle.TabIndex = 8;
            // 
            // sbSearch
            // 
            this.sbSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.sbSearch.BackColor = Color.Transparent;
            this.sbSearch.BackgroundText = "请输入文件名称";
            this.sbSearch.BackgroundTextColor = Color.Gainsboro;
            this.sbSearch.BoderColor = Color.FromArgb(243, 243, 243);
            this.sbSearch.Location = new Point(417, 18);
            this.sbSearch.Margin = new Padding(7);
            this.sbSearch.Name = "sbSearch";
            this.sbSearch.Radius = 29;
            this.sbSearch.Size = new Size(385, 33);
            this.sbSearch.TabIndex = 6;
            // 
            // tabHeader
            // 
            this.tabHeader.AnchorStyle = 1;
            this.tabHeader.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.tabHeader.FontColor = Color.FromArgb(126, 144, 180);
            this.tabHeader.HoverfontColor = Color.FromArgb(126, 144, 180);
            this.tabHeader.InnerPadding = 40;
            this.tabHeader.Location = new Point(11, 18);
            this.tabHeader.Margin = new Padding(5);
            this.tabHeader.Name = "tabHeader";
            this.tabHeader.SelectfontColor = Color.FromArgb(6, 26, 89);
            this.tabHeader.SelectIndex = 0;
            this.tabHeader.Size = new Size(333, 36);
            this.tabHeader.TabIndex = 0;
            tabItemInfo1.Name = "我的上传";
            tabItemInfo2.Name = "我的讲义";
            tabItemInfo3.Name = "图片";
            tabItemInfo4.Name = "收藏";
            this.tabHeader.TabItems.Add(tabItemInfo1);
            this.tabHeader.TabItems.Add(tabItemInfo2);
            this.tabHeader.TabItems.Add(tabItemInfo3);
            this.tabHeader.TabItems.Add(tabItemInfo4);
            this.tabHeader.TabTextFont = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            // 
            // ucResource
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlMain);
            this.Name = "ucResource";
            this.Size = new Size(915, 588);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
