/*
 * Defines the menu data node and the list control that turns a list of nodes into stacked
 * ucOnlineAnswerTitleItem rows and keeps a single selection among them. RefreshData stores the
 * nodes and rebuilds every row. Each row's constructor sets the node's bindCrt, which the list
 * then uses to size rows and wire click events. Clicks on leaf rows and the Select methods all go
 * through JiangyiMenuItemEventHandle, which marks one row selected, clears the rest and forwards
 * the row to the list's own JiangyiMenuItemEvent. The Select methods work only after RefreshData
 * has built rows.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using YxFudao_PC.ComponentV2.Common;

namespace YxFudao_PC.ComponentV2.Resource
{/// <summary>
 /// 讲义工具列表
 /// </summary>
 /// <param name="item"></param>
    public delegate void JiangyiMenuItemDlg(ucOnlineAnswerTitleItem item);



    /// <summary>
    /// Menu tree node: Name is the shown title, Subs holds the child nodes, bindCrt is the row
    /// built for it, and AttachData is a caller payload that SelectByMeta reads as a page list.
    /// </summary>
    public class ResJiangyiItemInfo
    {
        public string Name;
        public List<ResJiangyiItemInfo> Subs = new List<ResJiangyiItemInfo>();
        public ucOnlineAnswerTitleItem bindCrt;
        public object AttachData;
    }



    public class ucOnlineAnswerTitleList : BaseViewList
    {
        /// <summary>
        /// 节点选择委托
        /// </summary>
        public JiangyiMenuItemDlg JiangyiMenuItemEvent;

        /// <summary>
        /// Top-level nodes from the last RefreshData; crtlist holds their rows in the same order.
        /// </summary>
        List<ResJiangyiItemInfo> list = new List<ResJiangyiItemInfo>();
        List<ucOnlineAnswerTitleItem> crtlist = new List<ucOnlineAnswerTitleItem>();

        private System.ComponentModel.IContainer components = null;
        public ucOnlineAnswerTitleList()
        {
            InitializeComponent();
        }

        public ucOnlineAnswerTitleList(List<ResJiangyiItemInfo> list)
        {
            InitializeComponent();
            RefreshData(list);
        }

        public void RefreshData(List<ResJiangyiItemInfo> list)
        {
            this.list = list;
            init();
        }

        public void SelectItem(int index)
        {
            // Index counts top-level rows only and is not range-checked, so a value outside
            // crtlist throws ArgumentOutOfRangeException; a row with children is selected directly
            // rather than through its first child.
            JiangyiMenuItemEventHandle(crtlist[index]);
        }

        /// <summary>
        /// Selects top-level item index through the click path, or its first sub-item when it has
        /// sub-items, so the subscriber loads that chapter. An index outside the list does nothing.
        /// </summary>
        public void SelectFirstItem(int index)
        {
            if (index < 0 || index >= list.Count) return;
            ResJiangyiItemInfo info = list[index];
            // For example, a chapter with subs [A, B] selects A, and a chapter with none selects
            // itself.
            ResJiangyiItemInfo target = info.Subs.Count > 0 ? info.Subs[0] : info;
            if (target.bindCrt != null)
            {
                JiangyiMenuItemEventHandle(target.bindCrt);
            }
        }

        /// <summary>
        /// Selects, through the click path, the item or sub-item whose pages (AttachData as
        /// List&lt;LessonImgMeta&gt;) contain meta. Nothing happens when no item holds it or it is
        /// already the selected one.
        /// </summary>
        public void SelectByMeta(YxFudao_PC.SynerelApi.LessonImgMeta meta)
        {
            if (meta == null) return;
            foreach (ResJiangyiItemInfo info in list)
            {
                // A node with children is matched only through its children; a leaf node is
                // checked as its own candidate.
                List<ResJiangyiItemInfo> candidates = info.Subs.Count > 0 ? info.Subs : new List<ResJiangyiItemInfo>() { info };
                foreach (ResJiangyiItemInfo c in candidates)
                {
                    var pages = c.AttachData as List<YxFudao_PC.SynerelApi.LessonImgMeta>;
                    if (pages != null && pages.Contains(meta) && c.bindCrt != null)
                    {
                        // Skipping an already selected row avoids raising the event again for the
                        // same page.
                        if (!c.bindCrt.Selected)
                        {
                            JiangyiMenuItemEventHandle(c.bindCrt);
                        }
                        // Stops at the first match, so a meta found in several page lists selects
                        // the earliest one in list order.
                        return;
                    }
                }
            }
        }

        private void init()
        {
            // Rebuilds from scratch: earlier rows are removed and crtlist is emptied so indexes
            // match the new list.
            this.ControlRemoveAll();
            crtlist.Clear();
            int maxwidth = 0;
            for (int i = 0; i < list.Count; i++)
            {
                // Constructing the row also builds its child rows and sets bindCrt on every node
                // beneath it, which the loops below read.
                ucOnlineAnswerTitleItem crt = new ucOnlineAnswerTitleItem(list[i],0);
                crtlist.Add(crt);
                if (maxwidth < crt.Width)
                {
                    maxwidth = crt.Width;
                }
                // The widest of the top-level rows and their direct children sets the common
                // width; deeper rows are not measured.
                if (list[i].Subs != null && list[i].Subs.Count > 0)
                {
                    list[i].Subs.ForEach(p => {
                        ucOnlineAnswerTitleItem crt2 = p.bindCrt;
                        if (maxwidth < crt2.Width)
                        {
                            maxwidth = crt2.Width;
                        }
                    }
                    );
                }
            }
            this.Width = maxwidth;
            list.ForEach(p =>
            {
                p.bindCrt.Width = maxwidth;
                if (p.Subs != null && p.Subs.Count > 0)
                {
                    p.Subs.ForEach(m =>
                    {
                        ucOnlineAnswerTitleItem crtitem1 = m.bindCrt;
                        // For a node with children the handler goes to each child row, otherwise
                        // to the node's own row; parent rows only fold on click.
                        crtitem1.JiangyiMenuItemEvent = new JiangyiMenuItemDlg(JiangyiMenuItemEventHandle);
                        crtitem1.Width = maxwidth;
                    }
                    );
                }
                else
                {
                    ucOnlineAnswerTitleItem crtitem = p.bindCrt;
                    crtitem.JiangyiMenuItemEvent = new JiangyiMenuItemDlg(JiangyiMenuItemEventHandle);
                }
                // Only top-level rows are added to the list; child rows live inside their parent
                // row.
                this.ControlAdd(p.bindCrt);
            }
            );

        }



        public void JiangyiMenuItemEventHandle(ucOnlineAnswerTitleItem item)
        {
            // The chosen row is marked first and skipped in the clearing pass, so among top-level
            // rows and their direct children only it stays selected.
            item.Selected = true;
            crtlist.ForEach(p => {
                if (p != item)
                {
                    p.Selected = false;
                }
                if (p.subItems.Count > 0)
                {
                    p.subItems.ForEach(s => {
                        if (s != item)
                        {
                            s.Selected = false;
                        }
                    }
                    );
                }
            }
            );

            // Forwarded after the selection is updated, so a subscriber sees the new state.
            if (JiangyiMenuItemEvent != null)
            {
                JiangyiMenuItemEvent.Invoke(item);
            }
        }



        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ucOnlineAnswerTitleList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ucOnlineAnswerTitleList";
            this.Size = new System.Drawing.Size(233, 594);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
