/*
 * Shows a courseware resource as a section menu beside a page preview list. RefreshData groups the
 * attached CoursewareStruct entries into menu items, fills the menu, and either selects the first
 * item or shows the empty hint. Choosing a menu item starts the download of that section's page
 * images and lists those pages in the preview. Like ucDocumentDetail, the control stays registered
 * with the UI message dispatcher from construction until Dispose. It follows "DocPreviewPage"
 * messages, here for pages that are not Document pages, by selecting the page in both lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CaldeTix.Die_Logic;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;
using YxFudao_PC.ComponentV2.Resource;
using CaldeTix.Properties;
using CaldeTix.Component;
using TalveLix.Component;
using YxFudao_PC.ComponentV2.Common;
using TalveLix.Models;
using TalveLix.Process.Resource;
using TalveLix;

namespace CaldeTix.Component.Resource
{
    using System.Drawing.Drawing2D;

    public class ucKeJianDetail : UserControl, IUIMessageHandler
    {
        /// <summary>
        /// Raised by the return button; the courseware state is cleared only after a handler has
        /// been called.
        /// </summary>
        public EventHandler GotoReturnEvent;        

        private ResItemData resInfo = null;

        // 课件数据
        private List<CoursewareStruct> dataStructSrc { get; set; }

        private BaseButton2 btnReturn;

        private ucPreviewList ucPreviewList;

        private ucOnlineAnswerTitleList ucMenuList;

        private NoDataHint noDataHint;

        private IContainer components = null;
                
        public ucKeJianDetail()
        {
            InitializeComponent();
            // Menu clicks are routed to JiangyiMenuItemEvent, which fills the preview list for the
            // chosen section.
            ucMenuList.JiangyiMenuItemEvent = new JiangyiMenuItemDlg(JiangyiMenuItemEvent);
            // In class (the classroom's resource panel) a page click opens the page preview, from
            // which it is sent to the board; the main window's resource tab only selects the page.
            this.ucPreviewList.PreviewItemEvent += (item) =>
            {
                if (TalveLix.Common.Global.g_isInClassRooom) new FrmKejianPreview2(item.info).Show(this.FindForm());
            };
            UIMessageDisptcher.Instance.RegisterMessageHandler(this);
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="resInfo"></param>
        public void RefreshData(ResItemData resInfo)
        {
            this.UIThread(delegate()
            {
                // Any exception from the steps below is only written to the console, so a failed
                // refresh leaves the lists partly or wholly as they were.
                try
                {
                    this.resInfo = resInfo;

                    dataStructSrc = resInfo.AttachData as List<CoursewareStruct>;
                    btnReturn.ButtonText = resInfo.title.Length > 10 ? resInfo.title.Substring(0, 10) + "..." : resInfo.title;
                    btnReturn.TooTtipString = this.resInfo.title;

                    List<ResJiangyiItemInfo> dataList = createClassStyleList2();
                    ucMenuList.RefreshData(dataList);
                    if (dataList.Count > 0)
                    {
                        // The int literal binds to showDefault(int), so style 0 shows the preview
                        // list and hides the hint without touching the menu.
                        this.showDefault(0);
                        ucMenuList.SelectFirstItem(0);
                    }
                    else
                    {
                        // 没有数据
                        this.ucPreviewList.RefreshData(null, null);
                        // Style 1 hides only the preview list behind the hint; the menu stays
                        // visible, now filled from the empty list.
                        this.showDefault(1);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            });
        }

        /// <summary>
        /// 点击菜单
        /// </summary>
        /// <param name="item"></param>
        public void JiangyiMenuItemEvent(ucOnlineAnswerTitleItem item)
        {
            ResJiangyiItemInfo jinfo = item.info;

            // Menu items without attached pages leave the current preview unchanged.
            if (null == jinfo.AttachData) return;

            List<PreviewItemInfo> list = new List<PreviewItemInfo>();

            List<LessonImgMeta> subList = jinfo.AttachData as List<LessonImgMeta>;

            // A fresh GUID names the download for this section's pages; the preview items are
            // built right after, without waiting for it.
            ResProcessManager.Instance.StartDownloadMetaImage(Guid.NewGuid().ToString(), subList, false);

            for (int i = 0; i < subList.Count; i++)
            {
                PreviewItemInfo item2 = new PreviewItemInfo();
                item2.Id = subList[i].id;
                if (!string.IsNullOrEmpty(subList[i].ShowTitle))
                {
                    item2.Title = subList[i].ShowTitle.Length > 10 ? subList[i].ShowTitle.Substring(0, 10) + "..." : subList[i].ShowTitle;
                }


                item2.AttachData = subList[i];
                // parentList gets the page list parsed from the whole courseware, not only this
                // section, and it is parsed again for every item.
                item2.parentList = ResCoursewareModel.ParseListFromCoursewareStruct(dataStructSrc);
                item2.ParentId = resInfo.id;
                item2.ParentTitle = resInfo.title;
                list.Add(item2);
            }

            // Unlike ucDocumentDetail, the resource itself is passed along with the items.
            this.ucPreviewList.RefreshData(list, resInfo);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            if (this.GotoReturnEvent != null)
            {
                this.GotoReturnEvent(sender, e);
                // State is cleared only when a handler exists, and only after that handler has
                // run.
                dataStructSrc = null;
                resInfo = null;
            }
        }
        #region 课件预览使用插画功能
        public virtual bool IsInterestEvent(string eventname)
        {
            switch (eventname)
            {
                case "DocPreviewPage":
                    return true;

                default:
                    return false;
            }
        }

        private void nextPageHandle(LessonImgMeta meta)
        {
            this.UIThread(delegate
            {
                // Both the menu and the preview list are asked to select the incoming page.
                this.ucMenuList.SelectByMeta(meta);
                this.ucPreviewList.SelectByMeta(meta);
            });
        }

        public virtual void HandleMessage(string eventname, object data = null, CallBackDlg callback = null)
         {
            switch (eventname)
            {
                case "DocPreviewPage":
                    LessonImgMeta meta = data as LessonImgMeta;
                    // The opposite test to ucDocumentDetail: Document pages are left to that
                    // control and every other type is handled here.
                    if (meta.m_eImgType != LessonImgType.Document)
                    {
                        this.nextPageHandle(meta);
                    }
                    break;

                default:
                    break;
            }
        }

        public virtual string GetHandlerName()
        {
            return "CaldeTix_" + this.GetHashCode();
        }
        #endregion
        protected override void OnSizeChanged(EventArgs e)
        {
            // Keeps the hint centred: at the designer size of 462×531 with a 254×150 hint, integer
            // division places it at (104, 190).
            noDataHint.Location = new Point((this.Width - noDataHint.Width) / 2, (this.Height - noDataHint.Height) / 2);
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Unlike the int overload, this one toggles the menu together with the preview list.
        /// </summary>
        private void showDefault(bool show)
        {
            this.UIThread(delegate()
            {
                if (show)
                {
                    this.ucMenuList.Visible = false;
                    this.ucPreviewList.Visible = false;
                    this.noDataHint.Visible = true;
                }
                else
                {
                    this.ucMenuList.Visible = true;
                    this.ucPreviewList.Visible = true;
                    this.noDataHint.Visible = false;
                }
            });
        }

        private List<ResJiangyiItemInfo> createClassStyleList2()
        {
            List<ResJiangyiItemInfo> jiangyiItemList = new List<ResJiangyiItemInfo>();
            for (int i = 0; i < this.dataStructSrc.Count; i++)
            {
                // Entries are grouped by Name: only the first entry with a given name becomes a
                // menu item, and later entries with that name are skipped along with their subs.
                ResJiangyiItemInfo buZhenInfo = jiangyiItemList.Find(p => p.Name == this.dataStructSrc[i].Name);
                if (buZhenInfo == null)
                {
                    buZhenInfo = new ResJiangyiItemInfo();
                    buZhenInfo.Name = this.dataStructSrc[i].Name;
                    buZhenInfo.AttachData = this.dataStructSrc[i].AttachData;
                    // Only one level of Subs is copied; a sub's own Subs are not read, and a null
                    // sub name becomes an empty string.
                    if (null != this.dataStructSrc[i].Subs)
                    {
                        for (int j = 0; j < this.dataStructSrc[i].Subs.Count; j++)
                        {
                            CoursewareStruct info2 = this.dataStructSrc[i].Subs[j];
                            ResJiangyiItemInfo jiangyiItem = new ResJiangyiItemInfo();
                            jiangyiItem.Name = info2.Name;
                            if (jiangyiItem.Name == null)
                            {
                                jiangyiItem.Name = "";
                            }
                            jiangyiItem.AttachData = info2.AttachData;
                            buZhenInfo.Subs.Add(jiangyiItem);
                        }
                    }
                    jiangyiItemList.Add(buZhenInfo);
                }
            }
            return jiangyiItemList;
        }

        private void showDefault(int style = 0)
        {
            this.UIThread(delegate
            {
                // Values other than 0 and 1 change nothing.
                if (style == 0)
                {
                    this.noDataHint.Visible = false;
                    this.ucPreviewList.Visible = true;
                }
                else if (style == 1)
                {
                    this.noDataHint.Visible = true;
                    this.ucPreviewList.Visible = false;
                }
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Drops the dispatcher registration made in the constructor so a disposed control gets
            // no more messages.
            if (disposing)
                UIMessageDisptcher.Instance.UnRegisterMessageHandler(this);
            base.Dispose(disposing);
        }

        /// <summary>
        /// The menu sits on the right and is anchored right, and the preview list sits on the left;
        /// OnSizeChanged centres the hint later.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucMenuList = new ucOnlineAnswerTitleList();
            this.ucPreviewList = new ucPreviewList();
            this.noDataHint = new NoDataHint();
            this.btnReturn = new BaseButton2();
            this.SuspendLayout();
            this.ucMenuList.AllowAutoScroll = false;
            this.ucMenuList.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right);
            this.ucMenuList.BackColor = Color.Transparent;
            this.ucMenuList.BottomPadding = 0;
            this.ucMenuList.EnableMouseEntry = false;
            this.ucMenuList.Location = new Point(302, 38);
            this.ucMenuList.Margin = new Padding(0);
            this.ucMenuList.Name = "ucMenuList";
            this.ucMenuList.Size = new Size(152, 492);
            this.ucMenuList.TabIndex = 8;
            this.ucPreviewList.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
            this.ucPreviewList.BackColor = Color.Transparent;
            this.ucPreviewList.Location = new Point(3, 38);
            this.ucPreviewList.Margin = new Padding(0);
            this.ucPreviewList.Name = "ucPreviewList";
            this.ucPreviewList.Size = new Size(276, 492);
            this.ucPreviewList.TabIndex = 7;
            this.noDataHint.Location = new Point(119, 99);
            this.noDataHint.Message = "暂无内容";
            this.noDataHint.Name = "noDataHint";
            this.noDataHint.Size = new Size(254, 150);
            this.noDataHint.TabIndex = 9;
            this.noDataHint.Visible = false;
            this.btnReturn.BackColor = Color.Transparent;
            this.btnReturn.BoderLine = 0;
            this.btnReturn.BoderLineColor = Color.Empty;
            this.btnReturn.ButtonText = "当前课件预览";
            this.btnReturn.Enable = true;
            this.btnReturn.FillBackColor = Color.Transparent;
            this.btnReturn.FillDisableColor = Color.Transparent;
            this.btnReturn.FillFocusColor = Color.Transparent;
            this.btnReturn.FillSelectColor = Color.Transparent;
            this.btnReturn.FontColor = Color.FromArgb(51, 51, 51);
            this.btnReturn.HoverFontColor = Color.FromArgb(51, 51, 51);
            this.btnReturn.ImageContentSize = new Rectangle(0, 5, 12, 16);
            this.btnReturn.IsSelectd = false;
            this.btnReturn.LoadingGif = null;
            this.btnReturn.Location = new Point(3, 3);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Radius = 0;
            this.btnReturn.SelectFontColor = Color.FromArgb(51, 51, 51);
            this.btnReturn.Size = new Size(232, 25);
            this.btnReturn.TabIndex = 2;
            this.btnReturn.TextContentSize = new Rectangle(11, 2, 0, 0);
            this.btnReturn.TextFont = new Font("微软雅黑", 12f, FontStyle.Bold);
            this.btnReturn.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.btnReturn.TextIcon = Resources.classback;
            this.btnReturn.TextVerticalAlign = System.Drawing.StringAlignment.Center;
            this.btnReturn.TooTtipString = "";
            this.btnReturn.Click += new EventHandler(this.btnReturn_Click);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.ucMenuList);
            this.Controls.Add(this.ucPreviewList);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.noDataHint);
            this.Name = "ucKeJianDetail";
            this.Size = new Size(462, 531);
            this.ResumeLayout(false);
        }
    }
}
