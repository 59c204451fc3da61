/*
 * Shows the pages of one document resource as a preview list under a return button that carries
 * the resource title. RefreshData turns the resource's attached LessonImgMeta list into
 * PreviewItemInfo entries. The return button frees the pages' cached images before raising
 * GotoReturnEvent to the host. The control registers with the UI message dispatcher when it is
 * built and unregisters in Dispose. In between it follows "DocPreviewPage" messages for Document
 * pages by selecting the matching page in the list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using YxFudao_PC.SynerelApi;
using CaldeTix.Properties;
using System.ComponentModel;
using System;
using System.Drawing;
using CaldeTix.Die_Logic;
using YxFudao_PC.UtilityHelper;
using TalveLix;
using TalveLix.Component;
using YxFudao_PC.ComponentV2.Common;
using TalveLix.Models;

namespace CaldeTix.Component.Resource
{
    public class ucDocumentDetail : UserControl, IUIMessageHandler
    {
        /// <summary>
        /// Raised after the return button has released the page images; the host decides what to
        /// show next.
        /// </summary>
        public EventHandler GotoReturnEvent;

        /// <summary>
        /// The resource shown now; RefreshData compares it with the next one to decide whether the
        /// old page caches are freed.
        /// </summary>
        private ResItemData resInfo;

        /// <summary>
        /// 文档列表
        /// </summary>
        private List<LessonImgMeta> dataSrc;

        private ucPreviewList ucPreviewList;

        private BaseButton2 btnReturn;

        private IContainer components = null;

        public ucDocumentDetail()
        {
            InitializeComponent();
            // In class (the classroom's resource panel) a page click opens the page preview, from
            // which it is sent to the board; the main window's resource tab only selects the page.
            this.ucPreviewList.PreviewItemEvent += (item) =>
            {
                if (TalveLix.Common.Global.g_isInClassRooom) new FrmDocumentPreview(item.info).Show(this.FindForm());
            };
            UIMessageDisptcher.Instance.RegisterMessageHandler(this);
        }

        public void RefreshData(ResItemData resInfo)
        {
            this.UIThread(delegate
            {
                // Caches are freed only when switching to a different resource; the first call (no
                // previous resource) and a refresh with an equal resource keep them.
                if (null != this.resInfo && !this.resInfo.Equals(resInfo))
                {
                    for (int i = 0; i < dataSrc.Count; i++)
                    {
                        dataSrc[i].ReleaseCache();
                    }
                }
                this.resInfo = resInfo;
                dataSrc = resInfo.AttachData as List<LessonImgMeta>;
                // Titles longer than ten characters are cut: a 14-character title shows its first
                // 10 characters plus "...", while the tooltip keeps the full title.
                btnReturn.ButtonText = resInfo.title.Length > 10 ? resInfo.title.Substring(0, 10) + "..." : resInfo.title;
                btnReturn.TooTtipString = this.resInfo.title;
                
                List<PreviewItemInfo> list = new List<PreviewItemInfo>();
                for (int i = 0; i < dataSrc.Count; i++)
                {
                    PreviewItemInfo item = new PreviewItemInfo();
                    item.Id = dataSrc[i].id;
                    if (!string.IsNullOrEmpty(dataSrc[i].ShowTitle))
                    {
                        item.Title = dataSrc[i].ShowTitle.Length > 10 ? dataSrc[i].ShowTitle.Substring(0, 10) + "..." : dataSrc[i].ShowTitle;
                    }

                    item.AttachData = dataSrc[i];
                    // Every item shares the same full page list and the resource's id and title,
                    // so each item carries its document context along with its own page.
                    item.parentList = dataSrc;
                    item.ParentTitle = resInfo.title;
                    item.ParentId = resInfo.id;
                    list.Add(item);
                }

                this.ucPreviewList.RefreshData(list, null);

                TeacherResource sResArgs = resInfo.realResObj as TeacherResource;
           });
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            if (dataSrc != null)
            {
                dataSrc.ForEach(s =>
                {
                    if (s.CacheImage != null)
                    {
                        s.CacheImage.Dispose();
                        s.CacheImage = null;
                    }    
                });
            }
            // After RefreshData this is the same list as dataSrc, so the first pass has already
            // set each CacheImage to null and this pass skips them.
            if (null != resInfo && resInfo.AttachData != null)
            {
                (resInfo.AttachData as List<LessonImgMeta>).ForEach(s =>
                {
                    if (s.CacheImage != null)
                    {
                        s.CacheImage.Dispose();
                        s.CacheImage = null;
                    }                    
                });
            }
            // Requests a full collection right after disposing the page images, before the host is
            // told to switch view.
            GC.Collect();
            if (this.GotoReturnEvent != null)
            {
                this.GotoReturnEvent(sender, e);            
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
                this.ucPreviewList.SelectByMeta(meta);
            });
        }

        public virtual void HandleMessage(string eventname, object data = null, CallBackDlg callback = null)
         {
            switch (eventname)
            {
                case "DocPreviewPage":
                    LessonImgMeta meta = data as LessonImgMeta;
                    // Only Document pages are handled here; ucKeJianDetail reacts to the other
                    // page types of the same message.
                    if (meta.m_eImgType == LessonImgType.Document)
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
            // The name is built from the instance hash code, so separate controls normally
            // register under different names.
            return "CaldeTix_" + this.GetHashCode();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Removes the registration made in the constructor so the singleton dispatcher stops
            // delivering messages to a disposed control.
            if (disposing)
                UIMessageDisptcher.Instance.UnRegisterMessageHandler(this);
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ucPreviewList = new ucPreviewList();
            this.btnReturn = new BaseButton2();
            this.SuspendLayout();
            this.ucPreviewList.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.ucPreviewList.BackColor = Color.Transparent;
            this.ucPreviewList.Location = new Point(0, 31);
            this.ucPreviewList.Margin = new Padding(0);
            this.ucPreviewList.Name = "ucPreviewList";
            this.ucPreviewList.Size = new Size(267, 446);
            this.ucPreviewList.TabIndex = 8;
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
            this.btnReturn.Size = new Size(206, 25);
            this.btnReturn.TabIndex = 9;
            this.btnReturn.TextContentSize = new Rectangle(11, 2, 0, 0);
            this.btnReturn.TextFont = new Font("微软雅黑", 12f, FontStyle.Bold);
            this.btnReturn.TextHorizonAlign = System.Drawing.StringAlignment.Center;
            this.btnReturn.TextIcon = Resources.classback;
            this.btnReturn.TextVerticalAlign = System.Drawing.StringAlignment.Center;
            this.btnReturn.TooTtipString = "";
            this.btnReturn.Click += new EventHandler(this.btnReturn_Click);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.ucPreviewList);
            this.Name = "ucDocumentDetail";
            this.Size = new Size(267, 477);
            this.ResumeLayout(false);
        }
    }
}
