/*
 * Hosts five teacher lists in a tab container, and each tab index equals that list's resType. A
 * header covers the first four tabs, and a search box opens the fifth. Every tab switch, search or
 * reset goes through refreshPage, which makes the chosen list reload from offset zero with the
 * current search text. The control registers with the UI message dispatcher and reloads everything
 * on a matching "AllRefresh" message. The column header labels are placed again on every resize.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;using TalveLix.Component;
using System.Text;using System.Threading.Tasks;
using System.Windows.Forms;using YxFudao_PC.ComponentV2.Common;using YxFudao_PC.ProcessV2.OnlineAnswer;
using YxFudao_PC.ProcessV2.Common;namespace YxFudao_PC.ComponentV2.StudentOnlineOrder{    public partial class ucStudentOnlineOrder : UserControl, IUIMessageHandler    {        private List<ucSelectList> tabList = new List<ucSelectList>();        private int curSelectedTabIndex = 0;

        public ucStudentOnlineOrder()
        {
            InitializeComponent();
            UIMessageDisptcher.Instance.RegisterMessageHandler(this);
            Init();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            resortheader();
        }            

        private void resortheader()
        {
            // Splits the width into five equal columns and centers each label in its own column,
            // shifted by a fixed pixel nudge. At width 838 the gap is 167, so lblTeacher, which is
            // 67 wide, lands at (167-67)/2-10 = 40.
            int itemgap = this.Width / 5;

            lblTeacher.Location = new Point((itemgap-lblTeacher.Width)/2-10, lblTeacher.Top);
            lblTeacherAccout.Location = new Point(itemgap + (itemgap - lblTeacherAccout.Width) / 2 + 10, lblTeacherAccout.Top);
            lblGrade.Location = new Point(itemgap * 2 + (itemgap - lblGrade.Width) / 2+23, lblGrade.Top);
            lblSubject.Location = new Point(itemgap * 3 + (itemgap - lblSubject.Width) / 2, lblSubject.Top);
            lblOperation.Location = new Point(itemgap * 4 + (itemgap - lblOperation.Width) / 2-10, lblOperation.Top);
        }

        private void Init()
        {
            var tabnames = new List<string>() { "小学", "初中", "高中", "体验老师", "搜索" };
            baseTabContainer.Init(tabnames);
            for (int i = 0; i < tabnames.Count; i++)
            {
                var ac = new ucSelectList(i);
                ac.Dock = DockStyle.Fill;
                baseTabContainer.ControlsAdd(i, ac);
                // The search tab gets no header item and is reached only through the search box.
                if (i < 4)
                {
                    baseTabHeader.TabItems.Add(new TabItemInfo() { Name = tabnames[i] });
                }
                tabList.Add(ac);
            }
            sbSearch.SearchClick += sbSearch_SearchClick;
            baseTabHeader.TabItemClickEvent += TabItemClickEvent;
            Reset(false);
        }

        private void sbSearch_SearchClick(object sender, MouseEventArgs e)
        {
            TabItemClickEvent(4);
            // -1 clears the header highlight, since no header item matches the search tab.
            baseTabHeader.SelectIndex = -1;
        }

        public void Reset(bool showloading=false)
        {
            if (this.InvokeRequired)
            {
                // Invoke waits for the reset to finish before returning.
                this.Invoke((MethodInvoker)delegate
                {
                    Reset(showloading);
                });
                return;
            }
            curSelectedTabIndex = 0;
            baseTabContainer.TabSelectPage(curSelectedTabIndex);
            refreshPage(curSelectedTabIndex, showloading);
            // The text is cleared after refreshPage has already passed it to BindNextData.
            sbSearch.Text = string.Empty;
        }

        // tabitem 翻页处理
        public void TabItemClickEvent(int index)
        {
            if (this.InvokeRequired)
            {
                // Unlike Reset, this queues the switch and returns at once.
                this.BeginInvoke((MethodInvoker)delegate
                {
                    TabItemClickEvent(index);
                });
                return;
            }
            curSelectedTabIndex = index;
            baseTabContainer.TabSelectPage(curSelectedTabIndex);
            refreshPage(curSelectedTabIndex);
            sbSearch.Text = string.Empty;
        }

        
        // 刷新列--比如tab索引对应的控件页面需要重置数据
        private void refreshPage(int tabindex, bool showloading = true)
        {
            var cur = tabList[tabindex];
            // reset is always true, so the list drops its rows and loads from offset zero.
            cur.BindNextData(sbSearch.Text, showloading, true);
        }
        

        public virtual bool IsInterestEvent(string eventname)
        {
            if (eventname == "QAPrimarySchoolTeacherList" || eventname == "QAJuniorHighSchoolTeacher" || eventname == "QAHighSchoolTeacherList"
                || eventname == "QATYTeacherList" || eventname == "QASearchTeacherList" || eventname == "AllRefresh")
            {
                return true;
            }
            return false;
        }

        public virtual void HandleMessage(string eventname, object data = null, CallBackDlg callback = null)
        {
            if (eventname == "AllRefresh")
            {
                // Only "AllRefresh" is acted on, and data must be non-null because ToString is
                // called on it. Every list is cleared first, then tab 0 reloads with the loading
                // indicator shown.
                if (data.ToString() == Constants.StudentOnlineOrder)
                {
                    tabList.ForEach((p) =>
                    {
                        p.Reset();
                    });
                    Reset(true);
                }
            }
        }

        public virtual string GetHandlerName()
        {
            // The handler name is this instance's hash code as text.
            return this.GetHashCode().ToString();
        }
    }
}
