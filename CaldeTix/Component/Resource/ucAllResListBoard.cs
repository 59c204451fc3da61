using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalveLix;
using TalveLix.Component;
using TalveLix.Log;
using TalveLix.Models;
using YxFudao_PC.ComponentV2.Common;
using CaldeTix.Die_Logic;
using CaldeTix.Properties;

namespace CaldeTix.Component.Resource
{
    /// <summary>
    /// Switches between two resource lists that sit stacked in the same spot below a tab header. A
    /// tab click goes to TabItemClickHandle, which stores the chosen index, swaps which list is
    /// visible and calls RefreshData. RefreshData then rebinds only the list that matches the
    /// stored index. Because that index is shared state, an outside call to RefreshData reloads
    /// whichever tab was chosen last.
    /// </summary>
    public class ucAllResListBoard : UserControl
    {
        /// <summary>
        /// Two-tab board: tab 0 shows the online lecture-notes list and any other index shows the
        /// uploads list. Only the visible list is bound.
        /// </summary>
        public ucAllResListBoard()
        {
            this.InitializeComponent();
            // This must follow InitializeComponent, because tabHeader is created there.
            this.tabHeader.TabItemClickEvent += new YxFudao_PC.ComponentV2.Common.TabItemClickDlg(this.TabItemClickHandle);
            // These replace the designer's "暂无内容" hint, because the constructor runs after
            // InitializeComponent.
            this.ucMyJiangyiList.NoDataMessage = "您还没有课件，快去制作课件吧";
            this.ucMyUpLoadResList.NoDataMessage = "您还没有上传过本地课件，快去上传课件吧";
        }

        protected override void OnLoad(EventArgs e)
        {
            // Selects tab 0 before base.OnLoad, so the notes list is visible and bound before any
            // Load handlers run. The designer starts it hidden.
            this.TabItemClickHandle(0);
            base.OnLoad(e);
        }

        public void TabItemClickHandle(int index)
        {
            // This is stored first because RefreshData, called at the end, reads it rather than
            // the argument.
            this.index = index;
            if (index == 0)
            {
                // The usage statistic is recorded only when the notes tab is chosen, not the
                // uploads tab.
                StaticsBll.Instance.AddNewStaticsMeta(StaticsMetaType.YxStatisticeUserLog, StaticsEvent.课件库.ToString());
                this.ucMyJiangyiList.Visible = true;
                this.ucMyUpLoadResList.Visible = false;
            }
            else
            {
                this.ucMyJiangyiList.Visible = false;
                this.ucMyUpLoadResList.Visible = true;
            }
            this.RefreshData();
        }

        /// <summary>
        /// Rebinds only the list for the current index. The hidden list is not refreshed.
        /// </summary>
        public void RefreshData()
        {
            if (this.index == 0)
            {
                // The notes list and the uploads list get the same arguments. They differ only by
                // the ResType set in InitializeComponent.
                this.ucMyJiangyiList.BindNextData("", true, true, true, 0, false);
                return;
            }
            this.ucMyUpLoadResList.BindNextData("", true, true, true, 0, false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both lists get the same location and size, so visibility alone decides which one shows.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabHeader = new BaseTabHeader();
            this.ucMyUpLoadResList = new ucStudentResList();
            this.ucMyJiangyiList = new ucStudentResList();
            base.SuspendLayout();
            this.tabHeader.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.tabHeader.AnchorStyle = 1;
            this.tabHeader.FontColor = Color.FromArgb(184, 193, 221);
            this.tabHeader.HoverfontColor = Color.FromArgb(0, 122, 255);
            this.tabHeader.InnerPadding = 50;
            this.tabHeader.Location = new Point(50, 3);
            this.tabHeader.Margin = new Padding(4, 4, 4, 4);
            this.tabHeader.Name = "tabHeader";
            this.tabHeader.SelectfontColor = Color.FromArgb(0, 122, 255);
            this.tabHeader.SelectIndex = 0;
            this.tabHeader.SelectStyle = 1;
            this.tabHeader.Size = new Size(210, 52);
            this.tabHeader.TabIndex = 0;
            TabItemInfo tabItemInfo = new TabItemInfo();
            tabItemInfo.Name = "在线讲义";
            TabItemInfo tabItemInfo2 = new TabItemInfo();
            tabItemInfo2.Name = "我的上传";
            this.tabHeader.TabItems.Add(tabItemInfo);
            this.tabHeader.TabItems.Add(tabItemInfo2);
            this.tabHeader.TabTextFont = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ucMyUpLoadResList.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.ucMyUpLoadResList.BackColor = Color.Transparent;
            this.ucMyUpLoadResList.Location = new Point(0, 58);
            this.ucMyUpLoadResList.Margin = new Padding(0);
            this.ucMyUpLoadResList.MinimumSize = new Size(1, 1);
            this.ucMyUpLoadResList.Name = "ucMyUpLoadResList";
            this.ucMyUpLoadResList.NoDataMessage = "暂无内容";
            this.ucMyUpLoadResList.ResType = "我的上传";
            this.ucMyUpLoadResList.Size = new Size(279, 436);
            this.ucMyUpLoadResList.TabIndex = 2;
            this.ucMyJiangyiList.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.ucMyJiangyiList.BackColor = Color.Transparent;
            this.ucMyJiangyiList.Location = new Point(0, 58);
            this.ucMyJiangyiList.Margin = new Padding(0);
            this.ucMyJiangyiList.MinimumSize = new Size(1, 1);
            this.ucMyJiangyiList.Name = "ucMyJiangyiList";
            this.ucMyJiangyiList.NoDataMessage = "暂无内容";
            this.ucMyJiangyiList.ResType = "在线讲义";
            this.ucMyJiangyiList.Size = new Size(279, 436);
            this.ucMyJiangyiList.TabIndex = 1;
            this.ucMyJiangyiList.Visible = false;
            base.AutoScaleMode = AutoScaleMode.None;
            base.Controls.Add(this.ucMyUpLoadResList);
            base.Controls.Add(this.ucMyJiangyiList);
            base.Controls.Add(this.tabHeader);
            base.Name = "ucAllResListBoard";
            base.Size = new Size(279, 494);
            base.ResumeLayout(false);
        }

        private BaseTabHeader tabHeader;

        private ucStudentResList ucMyJiangyiList;

        private ucStudentResList ucMyUpLoadResList;

        /// <summary>
        /// Starts at 0, matching the header's SelectIndex. A RefreshData call before any tab click
        /// binds the notes list.
        /// </summary>
        private int index = 0;

        private IContainer components = null;
    }
}
