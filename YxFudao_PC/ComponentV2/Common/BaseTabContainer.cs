/*
 * Keeps a header strip and a tab control in step. Init builds one header item and one page per tab
 * name. A header click passes its index through TabItemClick to TabSelectPage, and callers put
 * content on a page by index with ControlsAdd and ControlsRemove. Init must run before the
 * index-based calls, because the page list is empty until then.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace YxFudao_PC.ComponentV2.Common
{
    /// <summary>
    /// Pairs a BaseTabHeader with a TabControl whose own tab strip is shrunk to 1 px, so pages are
    /// switched by header clicks.
    /// </summary>
    public class BaseTabContainer : UserControl
    {
        public BaseTabContainer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Header item i matches page index i, and each page is named after its tab text. Each call
        /// subscribes TabItemClick again.
        /// </summary>
        public void Init(List<string> tabs)
        {
            baseTabHeader.TabItems.Clear();
            // Both lists are cleared together, so header and page indexes stay aligned when Init
            // runs again.
            tabControl.TabPages.Clear();
            for (int i = 0; i < tabs.Count; i++)
            {
                baseTabHeader.TabItems.Add(new TabItemInfo { Name = tabs[i] });
                TabPage page = new TabPage();
                page.Name = tabs[i];
                page.TabIndex = i;
                page.UseVisualStyleBackColor = true;
                page.Location = new System.Drawing.Point(4, 22);
                tabControl.TabPages.Add(page);
            }
            // The header is redrawn once all items exist.
            this.baseTabHeader.Refresh();
            this.baseTabHeader.TabItemClickEvent += TabItemClick;
        }

        public void TabItemClick(int index)
        {
            // The header index is used unchanged as the page index.
            TabSelectPage(index);
        }

        public void ControlsAdd(int tabindex,Control crt)
        {
            // tabindex must be a page created by Init; other indexes throw.
            TabPage tb= this.tabControl.TabPages[tabindex];
            tb.Controls.Add(crt);
        }

        public void ControlsRemove(int tabindex, Control crt)
        {
            TabPage tb = this.tabControl.TabPages[tabindex];
            tb.Controls.Remove(crt);
        }

        public void TabSelectPage(int index)
        {
            // An index outside 0 to page count minus 1 throws ArgumentOutOfRangeException from the
            // TabPages indexer.
            this.tabControl.SelectedTab = this.tabControl.TabPages[index];
        }

        private System.ComponentModel.IContainer components = null;
        private BaseTabHeader baseTabHeader;
        private System.Windows.Forms.TabControl tabControl;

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
            this.tabControl = new System.Windows.Forms.TabControl();
            this.baseTabHeader = new BaseTabHeader();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.ItemSize = new System.Drawing.Size(0, 1);
            this.tabControl.Location = new System.Drawing.Point(-1, 51);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(575, 377);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl.TabIndex = 1;
            // 
            // baseTabHeader
            // 
            this.baseTabHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.baseTabHeader.BackColor = System.Drawing.Color.White;
            this.baseTabHeader.InnerPadding = 10;
            this.baseTabHeader.Location = new System.Drawing.Point(0, 0);
            this.baseTabHeader.Name = "baseTabHeader";
            this.baseTabHeader.SelectIndex = 0;
            this.baseTabHeader.Size = new System.Drawing.Size(571, 54);
            this.baseTabHeader.TabIndex = 0;
            // 
            // BaseTabContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.baseTabHeader);
            this.Controls.Add(this.tabControl);
            this.Name = "BaseTabContainer";
            this.Size = new System.Drawing.Size(571, 426);
            this.ResumeLayout(false);
        }
    }
}
