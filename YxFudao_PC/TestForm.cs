/*
 * A test window that wires the project's custom controls to handlers which show message boxes or
 * open other forms. Load subscribes to the tab menu's item clicks and the search box's search
 * click; the designer wires the other clicks. The field sm holds one secondary-menu window shared
 * by two handlers: a left-menu click creates it on demand, places it beside the item and shows it,
 * and the item's LostFocus hides it.
 */
using YxFudao_PC.ComponentV2.Common;
using YxFudao_PC.Model;
using YxFudao_PC.Properties;

using System;
using System.Drawing;
using System.Windows.Forms;
using YxFudao_PC.ComponentV2.NewForm;

namespace YxFudao_PC
{
    /// <summary>
    /// 测试用窗口
    /// </summary>
    public partial class TestForm : Form
    {
        /// <summary>
        /// Stays null until the first left-menu click; it is rebuilt once disposed.
        /// </summary>
        private SecondaryMune sm = null;
        private int count = 0;
        public TestForm()
        {
            InitializeComponent();
        }

        private void TestForm_Load(object sender, EventArgs e)
        {
            // Attached here rather than in the designer, so each Load adds one more subscription.
            tabMenu1.ItemMouseClick += new MouseEventHandler(tabMenu_ItemMouseClick);
            searchBox1.SearchClick += new MouseEventHandler(searchClick);
        }
        private void tabMenu_ItemMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            TabMenuItem item = sender as TabMenuItem;
            // Compares the clicked item's text with the three subject names the designer adds; any
            // other text does nothing.
            if (item.TabText == "语文")
            {
                MessageBox.Show("语文");
            }
            else if (item.TabText == "数学")
            {
                MessageBox.Show("数学");
            }
            else if (item.TabText == "英语")
            {
                MessageBox.Show("英语英语");
            }
        }

        private void baseButton1_MouseClick(object sender, MouseEventArgs e)
        {
            BaseForm baseform = new BaseForm();
            baseform.EnabledShadow = true;
            baseform.Show();

        }

        private void baseButton2_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
            IMUIUserListItem item = new IMUIUserListItem();
            Console.WriteLine(count.ToString());
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // When the auto-scroll panel is scrolled, DisplayRectangle.X is negative. For example,
            // button3 has an unscrolled Right of 250; scrolled by 30, Right reads 220 and X is
            // -30, which gives 250 back.
            int Right = button3.Right - panel1.DisplayRectangle.X;
            int Bottom = button3.Bottom - panel1.DisplayRectangle.Y;

            Console.WriteLine("or:{0},ob:{1},r:{2},b:{3}", button3.Right, button3.Bottom, Right, Bottom);

            TestForm2 form = new TestForm2();
            form.Show();
        }

        private void tabMenuItem_MouseClick(object sender, MouseEventArgs e)
        {
            // Clearing both items before selecting the sender leaves only one item selected.
            tabMenuItem1.Selected = false;
            tabMenuItem2.Selected = false;
            TabMenuItem item=sender as TabMenuItem;
            item.Selected = true;

            ComponentV2.NewLogin.LoginForm loginForm = new ComponentV2.NewLogin.LoginForm();
            loginForm.Show();
            
        }

        private void searchClick(object sender,MouseEventArgs e)
        {
            MessageBox.Show("搜索搜索");
        }

        private void leftMuneItem1_MouseClick(object sender, MouseEventArgs e)
        {
            if (sm == null || sm.IsDisposed)
            {
                sm = new SecondaryMune();
                sm.StartPosition = FormStartPosition.Manual;
                // Owner keeps the popup above this form.
                sm.Owner = (Form)this;
            }
            // Manual placement uses screen coordinates, so the item's top-right client point is
            // converted first.
            sm.Location = this.PointToScreen(new Point(leftMuneItem1.Right, leftMuneItem1.Top));
            sm.Show();
        }

        private void leftMuneItem1_LostFocus(object sender, EventArgs e)
        {
            if (sm != null && leftMuneItem1.Selected)
            {
                sm.Hide();
            }
        }
    }
}
