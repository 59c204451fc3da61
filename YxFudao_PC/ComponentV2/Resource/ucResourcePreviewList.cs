/*
 * Shows a vertical list of preview items built from PreviewItemInfo data and keeps exactly one of
 * them selected. Each selection, whether from a click on an item or from SelectItem, runs through
 * PreviewItemEventHandle, which updates the selected flags and then raises PreviewItemEvent to the
 * owner. When registered with UIMessageDisptcher, it reacts to "ResDownLoadState" messages by
 * redrawing the image of the item whose Id matches the message data.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalveLix.Models;
using TalveLix.Component;
using YxFudao_PC.ComponentV2.Common;

namespace YxFudao_PC.ComponentV2.Resource
{
    /// <summary>
    /// 课件 来源列表
    /// </summary>
    public class ucResourcePreviewList : BaseViewList,IUIMessageHandler
    {
        /// <summary>
        /// Raised with the chosen item after the selection flags are updated.
        /// </summary>
        public PreviewItemDlg PreviewItemEvent;
        List<PreviewItemInfo> datalist = new List<PreviewItemInfo>();
        List<ucPreviewItem> crtlist = new List<ucPreviewItem>();
        private IContainer components = null;
        /// <summary>
        /// 课件 来源列表
        /// </summary>
        public ucResourcePreviewList()
        {
            InitializeComponent();
            // Only this constructor registers for messages; instances built with the list
            // constructor do not receive ResDownLoadState.
            UIMessageDisptcher.Instance.RegisterMessageHandler(this);
        }

        public ucResourcePreviewList(List<PreviewItemInfo> list)
        {
            InitializeComponent();
            RefreshData(list);
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="list"></param>
        public void RefreshData(List<PreviewItemInfo> list)
        {
            // A null or empty list removes all items but leaves datalist holding the previous
            // data.
            if (list == null || list.Count == 0)
            {
                this.ControlRemoveAll();
                crtlist.Clear();
            }
            else
            {
                this.datalist = list;

                init();
            }
        }

        /// <summary>
        /// 选中
        /// </summary>
        /// <param name="index"></param>
        public void SelectItem(int index)
        {
            // index must lie within crtlist (the current item count); an index outside it makes
            // the List indexer throw.
            PreviewItemEventHandle(crtlist[index]);
        }

        private void init()
        {
            this.ControlRemoveAll();
            crtlist.Clear();
            // The list width is set to a fixed 124 on every rebuild.
            this.Width = 124;
            for (int i = 0; i < datalist.Count; i++)
            {
                ucPreviewItem item = new ucPreviewItem(datalist[i]);
                item.PreviewItemEvent += new PreviewItemDlg(PreviewItemEventHandle);
                this.ControlAdd(item);
                crtlist.Add(item);
            }
        }

        void PreviewItemEventHandle(ucPreviewItem item)
        {
            item.Selected = true;
            // Clears every other item, so at most one item stays selected.
            crtlist.ForEach(p => { if (p != item) { p.Selected = false; }; });

            if (this.PreviewItemEvent != null)
            {
                this.PreviewItemEvent(item);
            }
        }

        public virtual bool IsInterestEvent(string eventname)
        {
            if (eventname == "ResDownLoadState")
            {
                return true;
            }
            return false;
        }

        private void resImageStateHandle(string metaid)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the update on the UI thread without blocking the message
                // sender.
                this.BeginInvoke(new MethodInvoker(() => {
                    this.resImageStateHandle(metaid);
                }));
            }
            else
            {
                // Items are matched by comparing Id with the message text; if nothing matches, the
                // message is ignored.
                ucPreviewItem item = crtlist.Find(p => p.Id == metaid);
                if (item != null)
                {
                    item.RefreshImage();
                }
            }
        }

        public virtual void HandleMessage(string eventname, object data = null, CallBackDlg callback = null)
        {
            if (eventname == "ResDownLoadState")
            {
                resImageStateHandle(data.ToString());

            }
        }

        public virtual string GetHandlerName()
        {
            return this.GetHashCode().ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ucResourcePreviewList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "ucResourcePreviewList";
            this.Size = new Size(142, 444);
            this.ResumeLayout(false);
        }
    }
}
