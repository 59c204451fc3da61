// Stands in for the missing TabMenu of ComponentV2.Common (written from its callers, the designers of
// TeacherResourceMainInterface and TestForm): a row of TabMenuItem tabs, one per MenuItemInfo in
// Items, ItemPadding pixels apart; the clicked tab is the selected one.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.ComponentV2.Common
{
    /// <summary>
    /// 标签菜单
    /// </summary>
    public class TabMenu : UserControl
    {
        private List<MenuItemInfo> items = new List<MenuItemInfo>();
        private List<TabMenuItem> tabs = new List<TabMenuItem>();
        private Font itemsFont = new Font("微软雅黑", 10.5F);
        private Color itemSelectedColor = Color.Black;
        private Color itemDisabledColor = Color.Gray;
        private int itemPadding = 10;

        public TabMenu()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// The tabs, in order; the designer fills it before the control is shown.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<MenuItemInfo> Items
        {
            get { return items; }
        }

        public Font ItemsFont
        {
            get { return itemsFont; }
            set { itemsFont = value; tabs.ForEach(t => t.TabTextFont = value); }
        }

        public Color ItemSelectedColor
        {
            get { return itemSelectedColor; }
            set { itemSelectedColor = value; tabs.ForEach(t => t.TabTextSelectedColor = value); }
        }

        public Color ItemDisabledColor
        {
            get { return itemDisabledColor; }
            set { itemDisabledColor = value; tabs.ForEach(t => t.TabTextDisabledColor = value); }
        }

        /// <summary>
        /// Gap between two tabs in pixels.
        /// </summary>
        public int ItemPadding
        {
            get { return itemPadding; }
            set { itemPadding = value; LayoutTabs(); }
        }

        /// <summary>
        /// Builds one tab per item; the first one starts selected.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            for (int i = 0; i < items.Count; i++)
            {
                TabMenuItem tab = new TabMenuItem();
                tab.TabText = items[i].Name;
                tab.TabTextFont = itemsFont;
                tab.TabTextSelectedColor = itemSelectedColor;
                tab.TabTextDisabledColor = itemDisabledColor;
                tab.Selected = i == 0;
                tab.MouseClick += tab_MouseClick;
                // A tab sizes itself to its text when painted, so the row is laid out again then.
                tab.SizeChanged += (s, a) => LayoutTabs();
                tabs.Add(tab);
                this.Controls.Add(tab);
            }
            LayoutTabs();
        }

        private void tab_MouseClick(object sender, MouseEventArgs e)
        {
            tabs.ForEach(t => t.Selected = t == sender);
        }

        private void LayoutTabs()
        {
            int x = 0;
            foreach (TabMenuItem tab in tabs)
            {
                tab.Location = new Point(x, (this.Height - tab.Height) / 2);
                x += tab.Width + itemPadding;
            }
        }
    }
}
