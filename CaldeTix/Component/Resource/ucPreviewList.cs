using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Component;
using TalveLix.Models;
using YxFudao_PC.ComponentV2.Resource;
using YxFudao_PC.SynerelApi;
using YxFudao_PC.UtilityHelper;

namespace CaldeTix.Component.Resource
{
    /// <summary>
    /// Stand-in for the kit's page thumbnail list used by the resource panels (ucDocumentDetail,
    /// ucKeJianDetail). Each page is shown by the program's ucPreviewItem; items wrap in rows and the
    /// list scrolls. Like ucResourcePreviewList it follows "ResDownLoadState" messages, so a page
    /// whose image finishes downloading is redrawn.
    /// </summary>
    public class ucPreviewList : UserControl, IUIMessageHandler
    {
        /// <summary>
        /// Raised after a page thumbnail is clicked and selected.
        /// </summary>
        public PreviewItemDlg PreviewItemEvent;

        private List<ucPreviewItem> crtlist = new List<ucPreviewItem>();

        /// <summary>
        /// The resource the listed pages belong to; null when the caller has none (documents).
        /// </summary>
        private ResItemData parentRes = null;

        private FlowLayoutPanel pnlItems;

        private IContainer components = null;

        public ucPreviewList()
        {
            InitializeComponent();
            UIMessageDisptcher.Instance.RegisterMessageHandler(this);
        }

        public ResItemData ParentRes
        {
            get { return parentRes; }
        }

        /// <summary>
        /// Replaces the thumbnails with one per entry of list. A null or empty list clears the view.
        /// </summary>
        public void RefreshData(List<PreviewItemInfo> list, ResItemData resInfo)
        {
            this.parentRes = resInfo;
            this.pnlItems.SuspendLayout();
            this.pnlItems.Controls.Clear();
            crtlist.ForEach(p => p.Dispose());
            crtlist.Clear();
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    ucPreviewItem item = new ucPreviewItem(list[i]);
                    item.PreviewItemEvent += new PreviewItemDlg(PreviewItemEventHandle);
                    this.pnlItems.Controls.Add(item);
                    crtlist.Add(item);
                }
            }
            this.pnlItems.ResumeLayout();
        }

        /// <summary>
        /// Selects the thumbnail of the given page (the same LessonImgMeta, else the same id) and
        /// scrolls it into view. A page that is not listed changes nothing.
        /// </summary>
        public void SelectByMeta(LessonImgMeta meta)
        {
            if (meta == null) return;
            ucPreviewItem item = crtlist.Find(p => p.info != null && p.info.AttachData == meta);
            if (item == null)
            {
                item = crtlist.Find(p => p.Id == meta.id);
            }
            if (item == null) return;
            crtlist.ForEach(p => { p.Selected = p == item; });
            this.pnlItems.ScrollControlIntoView(item);
        }

        void PreviewItemEventHandle(ucPreviewItem item)
        {
            // The item marks itself selected after this call; the others are cleared here.
            crtlist.ForEach(p => { if (p != item) { p.Selected = false; } });
            if (this.PreviewItemEvent != null)
            {
                this.PreviewItemEvent(item);
            }
        }

        public virtual bool IsInterestEvent(string eventname)
        {
            return eventname == "ResDownLoadState";
        }

        public virtual void HandleMessage(string eventname, object data = null, CallBackDlg callback = null)
        {
            if (eventname == "ResDownLoadState" && data != null)
            {
                // data is the id of the page whose download finished; pages not listed are ignored.
                string metaid = data.ToString();
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(() => { refreshItemImage(metaid); }));
                }
                else
                {
                    refreshItemImage(metaid);
                }
            }
        }

        private void refreshItemImage(string metaid)
        {
            ucPreviewItem item = crtlist.Find(p => p.Id == metaid);
            if (item != null && !item.IsDisposed)
            {
                item.RefreshImage();
            }
        }

        public virtual string GetHandlerName()
        {
            return "CaldeTix_" + this.GetHashCode();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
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
            this.pnlItems = new FlowLayoutPanel();
            this.SuspendLayout();
            this.pnlItems.AutoScroll = true;
            this.pnlItems.BackColor = Color.Transparent;
            this.pnlItems.Dock = DockStyle.Fill;
            this.pnlItems.FlowDirection = FlowDirection.LeftToRight;
            this.pnlItems.Margin = new Padding(0);
            this.pnlItems.Name = "pnlItems";
            this.pnlItems.WrapContents = true;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlItems);
            this.Name = "ucPreviewList";
            this.Size = new Size(267, 446);
            this.ResumeLayout(false);
        }
    }
}
