// Stands in for the missing BaseTabContainer3 of ComponentV2.Common (written from its callers:
// MainForm's middle area, whose pages the left menu switches; ucImMain's chat pages; 004's
// FrmResDocker). Same Init/ControlsAdd/TabSelectPage use as BaseTabContainer, without a header.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace YxFudao_PC.ComponentV2.Common
{
    /// <summary>
    /// A stack of named pages of which one is shown. Pages are addressed by index (in the order
    /// they were added) or by name; there is no tab strip, the owner switches pages.
    /// </summary>
    public class BaseTabContainer3 : UserControl
    {
        private readonly List<Panel> pages = new List<Panel>();
        private int selectedIndex = -1;

        public BaseTabContainer3()
        {
            this.BackColor = Color.White;
        }

        /// <summary>Index of the page shown, -1 when there is none.</summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
        }

        /// <summary>Replaces all pages by one empty page per name and shows the first.</summary>
        public void Init(List<string> tabs)
        {
            RemoveAllTab();
            foreach (string name in tabs)
            {
                AppendTab(name);
            }
        }

        /// <summary>Adds an empty page and returns its index. The first page is shown at once.</summary>
        public int AppendTab(string name)
        {
            Panel page = new Panel();
            page.Name = name;
            page.Dock = DockStyle.Fill;
            page.Visible = false;
            pages.Add(page);
            this.Controls.Add(page);
            if (selectedIndex < 0)
            {
                TabSelectPage(0);
            }
            return pages.Count - 1;
        }

        /// <summary>Removes (and disposes) every page with its controls.</summary>
        public void RemoveAllTab()
        {
            foreach (Panel page in pages)
            {
                this.Controls.Remove(page);
                page.Dispose();
            }
            pages.Clear();
            selectedIndex = -1;
        }

        private int IndexOf(string name)
        {
            return pages.FindIndex(p => p.Name == name);
        }

        public void ControlsAdd(int tabindex, Control crt)
        {
            pages[tabindex].Controls.Add(crt);
        }

        public void ControlsAdd(string tabname, Control crt)
        {
            ControlsAdd(IndexOf(tabname), crt);
        }

        public void ControlsRemove(int tabindex, Control crt)
        {
            pages[tabindex].Controls.Remove(crt);
        }

        /// <summary>Shows page index and hides the one shown before.</summary>
        public void TabSelectPage(int index)
        {
            if (index < 0 || index >= pages.Count) return;
            for (int i = 0; i < pages.Count; i++)
            {
                pages[i].Visible = (i == index);
            }
            pages[index].BringToFront();
            selectedIndex = index;
        }

        public void TabSelectPage(string tabname)
        {
            TabSelectPage(IndexOf(tabname));
        }
    }
}
